using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层CZKZCDMX
    /// </summary>
    public interface ICZKZCDMX
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.CZKZCDMX model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.CZKZCDMX model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int MXBH);
        /// <summary>
        /// 获取最大ID
        /// </summary>
        int GetMaxId();
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int MXBH);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.CZKZCDMX GetModel(int MXBH);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.CZKZCDMX> GetList();
        /// <summary>
        /// 分页查询
        /// </summary>
        IList<Model.CZKZCDMX> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 输入实际消费金额，得到该金额所对应的码。
        /// </summary>
        /// <param name="amount">消费金额</param>
        /// <returns>所对应的码</returns>
        DataSet GetCouponCodeByAmount(decimal amount, DateTime date);
        /// <summary>
        /// 获取可用优惠券，包括折扣和抵扣。
        /// </summary>
        /// <param name="date">开单日期</param>
        /// <returns>数据集</returns>
        DataSet GetUsableCoupon(DateTime date, string djbh);
        #endregion  成员方法
    }
}
