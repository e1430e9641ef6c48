using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层V_CARSET
    /// </summary>
    public interface IV_CARSET
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.V_CARSET model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.V_CARSET model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string DM);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string DM);
        Model.V_CARSET GetModel(string DM);
        IList<Model.V_CARSET> GetList();
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        IList<Model.V_CARSET> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
