using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层CashWithdrawType
    /// </summary>
    public interface ICashWithdrawType
    {
        #region  成员方法
        string Add(Model.CashWithdrawType model);
        bool Update(Model.CashWithdrawType model);
        bool Delete(string Type_ID);
        bool Exists(string Type_ID);
        Model.CashWithdrawType GetModel(string Type_ID);
        IList<Model.CashWithdrawType> GetList();
        IList<Model.CashWithdrawType> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
