using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层V_KNOWS
    /// </summary>
    public interface IV_KNOWS
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.V_KNOWS model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.V_KNOWS model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string DM);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string DM);
        /// <summary>
        /// 得到一个实体类
        /// </summary>
        Model.V_KNOWS GetModel(string DM);
        /// <summary>
        /// 获得全部列表
        /// </summary>
        IList<Model.V_KNOWS> GetList();
        /// <summary>
        /// 获得分页列表
        /// </summary>
        IList<Model.V_KNOWS> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
