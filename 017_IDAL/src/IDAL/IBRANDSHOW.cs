using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层BRANDSHOW
    /// </summary>
    public interface IBRANDSHOW
    {
        #region  成员方法
        void Add(Model.BRANDSHOW model);
        bool Update(Model.BRANDSHOW model);
        bool Delete(string BS_CODE);
        bool Exists(string BS_CODE);
        Model.BRANDSHOW GetModel(string BS_CODE);
        IList<Model.BRANDSHOW> GetList();
        IList<Model.BRANDSHOW> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
