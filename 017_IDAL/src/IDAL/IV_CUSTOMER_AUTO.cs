using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层V_CUSTOMER_AUTO
    /// </summary>
    public interface IV_CUSTOMER_AUTO
    {
        #region  成员方法
        string Add(Model.V_CUSTOMER_AUTO model);
        bool Update(Model.V_CUSTOMER_AUTO model);
        bool Delete(string VC_CODE);
        bool Exists(string VC_CODE);
        Model.V_CUSTOMER_AUTO GetModel(string VC_CODE);
        Model.V_CUSTOMER_AUTO GetModel(string nickname, int isnew);
        IList<Model.V_CUSTOMER_AUTO> GetList();
        IList<Model.V_CUSTOMER_AUTO> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        IList<Model.V_CUSTOMER_AUTO> GetList(string where);
        DataSet GetMarginByCustomerId(string customerId);
        #endregion  成员方法
    }
}
