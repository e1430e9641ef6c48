using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层PAYTYPE
    /// </summary>
    public interface IPAYTYPE
    {
        #region  成员方法
        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="model">需要增加的实体</param>
        /// <returns>成功时返回支付类型编码，否则返回null</returns>
        string Add(Model.PAYTYPE model);
        /// <summary>
        /// 修改一条记录
        /// </summary>
        /// <param name="model">需要修改的实体</param>
        /// <returns>是否修改成功</returns>
        bool Update(Model.PAYTYPE model);
        /// <summary>
        /// 删除一条记录
        /// </summary>
        /// <param name="PT_CODE">需要删除记录的编号</param>
        /// <returns>是否删除成功</returns>
        bool Delete(string PT_CODE);
        /// <summary>
        /// 判断是否存在记录
        /// </summary>
        /// <param name="PT_CODE">记录的编号</param>
        /// <returns>是否存在记录</returns>
        bool Exists(string PT_CODE);
        /// <summary>
        /// 根据条件获取实体
        /// </summary>
        /// <param name="PT_CODE">编码</param>
        /// <returns>返回实体</returns>
        Model.PAYTYPE GetModel(string PT_CODE);
        /// <summary>
        /// 查找所有
        /// </summary>
        /// <returns>返回列表实体</returns>
        IList<Model.PAYTYPE> GetList();
        /// <summary>
        /// 获取分页数据
        /// </summary>
        IList<Model.PAYTYPE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 通过条件获取字表值
        /// </summary>
        DataSet GetPatTypeByWhere(string where);
        #endregion  成员方法
    }
}
