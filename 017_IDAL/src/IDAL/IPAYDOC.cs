using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层PAYDOC
    /// </summary>
    public interface IPAYDOC
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.PAYDOC model);
        /// <summary>
        /// 修改一条数据
        /// </summary>
        bool Update(Model.PAYDOC model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string PD_ID);
        bool Exists(string PD_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.PAYDOC GetModel(string PD_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.PAYDOC> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.PAYDOC> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        string GetNewPayDocID();
        string Add(Model.PAYDOC model, SqlTransaction tran);
        DataSet GetCustomers();
        DataSet GetPayDoc(int startIndex, int pageSize, string where, out int recordCount);
        DataSet GetPayDocByID(string payDocId);
        string Audit(string orderid,string PD_ID,string PD_CHECKER,int orderacheck);
        #endregion  成员方法
    }
}
