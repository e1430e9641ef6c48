using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层AUTOPROP3
    /// </summary>
    public interface IAUTOPROP3
    {
        #region  成员方法
        string Add(Model.AUTOPROP3 model);
        bool Update(Model.AUTOPROP3 model);
        bool Delete(string AP3_CODE);
        bool Exists(string AP3_CODE);
        Model.AUTOPROP3 GetModel(string AP3_CODE);
        IList<Model.AUTOPROP3> GetList();
        IList<Model.AUTOPROP3> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        IList<Model.AUTOPROP3> GetList(int pageSize, int pageIndex, string TableName, string FieldName, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
