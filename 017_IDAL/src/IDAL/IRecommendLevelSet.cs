using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层RecommendLevelSet
    /// </summary>
    public interface IRecommendLevelSet
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.RecommendLevelSet model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.RecommendLevelSet model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string RecommendId);
        /// <summary>
        ///  是否存在该记录
        /// </summary>
        bool Exists(string RecommendId);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.RecommendLevelSet GetModel(string RecommendId);
        /// <summary>
        /// 获得数据集
        /// </summary>
        DataSet GetDataSet(string strSql);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.RecommendLevelSet> GetList(string strSql);
        /// <summary>
        /// 获得数据集
        /// </summary>
        DataSet GetDataSet(string strWhat, string strWhere, string strOrderby);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.RecommendLevelSet> GetList(string strWhat, string strWhere, string strOrderby);
        /// <summary>
        /// 分页获得数据列表
        /// </summary>
        IList<Model.RecommendLevelSet> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
