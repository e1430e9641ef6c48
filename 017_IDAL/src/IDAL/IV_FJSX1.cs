using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层V_FJSX1
    /// </summary>
    public interface IV_FJSX1
    {
        #region  成员方法
        string Add(Model.V_FJSX1 model);
        bool Update(Model.V_FJSX1 model);
        bool Delete(string DM);
        bool Exists(string DM);
        Model.V_FJSX1 GetModel(string DM);
        IList<Model.V_FJSX1> GetList();
        IList<Model.V_FJSX1> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
