using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL.TaoBao
{
    /// <summary>
    /// 接口层TB_LMSX_NR
    /// </summary>
    public interface ITB_LMSX_NR
    {
        #region  成员方法
        int Add(Model.TaoBao.TB_LMSX_NR model);
        bool Update(Model.TaoBao.TB_LMSX_NR model);
        bool Delete(int MID);
        int GetMaxId();
        bool Exists(int MID);
        Model.TaoBao.TB_LMSX_NR GetModel(int MID);
        IList<Model.TaoBao.TB_LMSX_NR> GetList();
        IList<Model.TaoBao.TB_LMSX_NR> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
