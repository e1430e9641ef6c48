using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层CollocationArticle
    /// </summary>
    public interface ICollocationArticle
    {
        #region  成员方法
        /// <summary>
        /// 获取新的最大新闻编号
        /// </summary>
        /// <returns>编号</returns>
        string GetNewArticleId();
        DataSet GetCollocationArticle(int startIndex, int pageSize, string where, out int recordCount);
        string Add(Model.CollocationArticle model);
        bool Update(Model.CollocationArticle model);
        bool Delete(string ArticleID);
        bool Exists(string ArticleID);
        Model.CollocationArticle GetModel(string ArticleID);
        IList<Model.CollocationArticle> GetList();
        IList<Model.CollocationArticle> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
