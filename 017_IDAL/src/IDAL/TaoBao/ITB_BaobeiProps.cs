using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL.TaoBao
{
    /// <summary>
    /// 接口层TB_BaobeiProps
    /// </summary>
    public interface ITB_BaobeiProps
    {
        #region  成员方法
        int Add(Model.TaoBao.TB_BaobeiProps model);
        bool Update(Model.TaoBao.TB_BaobeiProps model);
        bool Delete(int MID);
        int GetMaxId();
        bool Exists(int MID);
        Model.TaoBao.TB_BaobeiProps GetModel(int MID);
        IList<Model.TaoBao.TB_BaobeiProps> GetList();
        IList<Model.TaoBao.TB_BaobeiProps> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
