/*
 * Business layer over ArticleInfoDA for article lists, paged listings and single-article reads.
 * Each method first sets its out values to zero or null, returns a message for arguments it
 * rejects, and otherwise returns the data layer's message. Reading one article also bumps its view
 * count once the read has succeeded.
 */
using System;
using System.Collections.Generic;
using b2cModel;
using b2cCommon;
using b2cWebDAL;


namespace b2cWebBLL
{
    /// <summary>
    /// 文章信息业务层.
    /// </summary>
    public class ArticleInfoBL
    {
        private ArticleInfoDA myArticleInfoDA = new ArticleInfoDA();

        /// <summary>
        /// 获取指定数量的文章，用于各类首页调用.
        /// </summary>
        /// <param name="numeric">指定的文章数量</param>
        /// <param name="myArticleIndosList">输出文章列表对像</param>
        /// <returns>拼凑好的错误信息</returns>
        public string GetArticleInfoList(int numeric, out List<ArticleInfo> myArticleIndosList)
        {
            // Set before the check so a rejected call still leaves the out list definitely null.
            myArticleIndosList = null;

            if(numeric < 1)
            {
                return "数量不可以小于1";
            }

            return myArticleInfoDA.GetArticleInfoList(numeric, out myArticleIndosList);
        }

        /// <summary>
        /// 获取分页的文章列表
        /// </summary>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">每页显示条数</param>
        /// <param name="recordCount">总的记录数</param>
        /// <param name="listInfo">文章列表对像</param>
        /// <returns>拼凑好的错误信息</returns>
        public string GetPagingArticle(int pageIndex, int pageSize, string articleName, int articleType, out int recordCount, out List<ArticleInfo> listInfo)
        {
            recordCount = 0;
            listInfo = null;

            if (pageIndex < 1)
            {
                return "索引错误";
            }

            // Only negative sizes are rejected; a pageSize of 0 passes through to the data layer.
            if (pageSize < 0)
            {
                return "每页显示条数错误";
            }

            return myArticleInfoDA.GetPagingArticle(pageIndex, pageSize, articleName, articleType, out recordCount, out listInfo);
        }

        /// <summary>
        /// 根据提供文章Id获取以此Id为准的文章.
        /// </summary>
        /// <param name="ArticleId">文章id</param>
        /// <param name="myInfo">文章信息对像</param>
        /// <returns>拼凑好的错误信息</returns>
        public string GetArticleInfoById(int ArticleId, out ArticleInfo myInfo)
        {
            string msg = myArticleInfoDA.GetArticleInfoById(ArticleId, out myInfo);
            // The view count is updated only after a successful read, so a missing article is not
            // counted, and the caller then gets the update's message rather than the read's.
            if (msg.Equals(def.SUCCESS))
            {
                return myArticleInfoDA.ArticleInfoEditViewCount(ArticleId);
            }
            else
            {
                return msg;
            }
        }
    }
}
