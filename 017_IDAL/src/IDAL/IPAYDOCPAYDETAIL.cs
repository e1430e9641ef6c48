using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层PAYDOCPAYDETAIL
    /// </summary>
    public interface IPAYDOCPAYDETAIL
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.PAYDOCPAYDETAIL model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.PAYDOCPAYDETAIL model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string PDPD_ID);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string PDPD_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.PAYDOCPAYDETAIL GetModel(string PDPD_ID);
        /// <summary>
        /// 返回数据列表
        /// </summary>
        IList<Model.PAYDOCPAYDETAIL> GetList();
        /// <summary>
        /// 分页返回数据列表
        /// </summary>
        IList<Model.PAYDOCPAYDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        DataSet GetPayDocPayDetailByID(string where);
        /// <summary>
        /// 根据付款单获取付款明细
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        IList<Model.PAYDOCPAYDETAIL> GetPayDocPayDetailByPDD_ID(string where);
        /// <summary>
        /// 增加一条数据(事物）
        /// </summary>
        string Add(Model.PAYDOCPAYDETAIL model, SqlTransaction tran);
        #endregion  成员方法
    }
}
