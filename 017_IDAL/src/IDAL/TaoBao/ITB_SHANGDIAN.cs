using Model.TaoBao;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL.TaoBao
{
    /// <summary>
    /// 接口层TB_SHANGDIAN
    /// </summary>
    public interface ITB_SHANGDIAN
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.TaoBao.TB_SHANGDIAN model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.TaoBao.TB_SHANGDIAN model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int MID);
        /// <summary>
        /// 返回表中最大ID
        /// </summary>
        /// <returns></returns>
        int GetMaxId();
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int MID);
        Model.TaoBao.TB_SHANGDIAN GetModel(int MID);
        IList<Model.TaoBao.TB_SHANGDIAN> GetList();
        IList<Model.TaoBao.TB_SHANGDIAN> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
