using System;
using System.Collections.Generic;
using System.Data;

namespace IDAL
{
    /// <summary>
    /// 接口层TYLX_SHUXING
    /// </summary>
    public interface ITYLX_SHUXING
    {
        #region  成员方法
        int Add(Model.TYLX_SHUXING model);
        bool Delete(int LXID, int SXID);
        bool Exists(int ID);
        System.Data.DataTable GetSXList(string sql);
        Model.TYLX_SHUXING GetModel(int ID);
        int GetMaxId();
        System.Data.DataTable GetTYLXPropertyData(int LXID);
        IList<Model.TYLX_SHUXING> GetList();
        IList<Model.TYLX_SHUXING> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        bool Update(Model.TYLX_SHUXING model);
        #endregion  成员方法
    }
}
