/*
 * Reads and updates article records, mapping rows into ArticleInfo objects and placing the joined
 * type name in an ArticleType. The top list and the view-count increment use inline SQL. Paging
 * goes through MySqlHelper.GetPagingRecordIndex, which receives table, column, filter and key
 * strings. The single lookup runs the GetArticleInfoById stored procedure through a data reader.
 * Each method returns a string flag, and out parameters receive row data only when that flag
 * equals def.SUCCESS. The methods copy different column sets; for example, Brief is read by the
 * top list and the single lookup but not by the paging method.
 */
using System;
using System.Collections.Generic;
using System.Text;
using static b2cWebDAL.SqlManager;
using System.Data;
using b2cModel;
using SiteCommon;
using b2cCommon;
using System.Data.SqlClient;

namespace b2cWebDAL
{
    public class ArticleInfoDA
    {
        public String GetArticleInfoList(int numeric, out List<ArticleInfo> myArticleIndosList)
        {
            DataSet ds = null;
            myArticleIndosList = null;
            // numeric becomes the TOP count. A value of 5 returns the five visible articles
            // (ShowFlag = 1) with the highest ViewCount.
            string strSql = "select top " + numeric + " * from  dbo.ArticleInfo  where ShowFlag=1  order by ViewCount  desc";
            string resultFlag = MySqlHelper.ExecDatasetSql(strSql, out ds);
            if (resultFlag.Equals(def.SUCCESS))
            {
                // Null when the query fails, and empty when no article is visible.
                myArticleIndosList = new List<ArticleInfo>(ds.Tables[0].Rows.Count);

                ArticleInfo myInfo = null;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    myInfo = new ArticleInfo();
                    // Text columns are read through ToString here, while numeric columns use
                    // Common.GetInt.
                    myInfo.Brief = dr["Brief"].ToString();
                    myInfo.Title = dr["Title"].ToString();
                    myInfo.TypeId = Common.GetInt(dr["TypeId"]);
                    myInfo.LinkUrl = dr["LinkUrl"].ToString();
                    myInfo.Email = dr["Email"].ToString();
                    myInfo.Author = dr["Author"].ToString();
                    myInfo.ArticleId = Common.GetInt(dr["ArticleId"]);
                    myInfo.ArticleContent = dr["ArticleContent"].ToString();
                    myInfo.ShowFlag = Common.GetInt(dr["ShowFlag"]);
                    myArticleIndosList.Add(myInfo);
                }
            }
            return resultFlag;
        }

        #region 得到分页的文章列表
        /// <summary>
        /// 得到分页的文章列表
        /// </summary>
        /// <param name="pageIndex">当前页</param>
        /// <param name="pageSize">每页多少条</param>
        /// <param name="articleName">文章名字</param>
        /// <param name="articleType">类型</param>
        /// <param name="recordCount">总记录</param>
        /// <param name="listInfo">列表</param>
        /// <returns></returns>
        public String GetPagingArticle(int pageIndex, int pageSize, string articleName, int articleType, out int recordCount, out List<ArticleInfo> listInfo)
        {
            DataTable dt = null;
            listInfo = null;
            recordCount = 0;

            // The join supplies T.TypeName next to every article column. The helper receives these
            // as plain strings.
            string tables = "ArticleInfo A inner join ArticleType T on A.TypeId=T.TypeId";
            string percolumns = "A.*,T.TypeName";
            string pkey = "";
            string strWhere = "";

            // A null articleName also passes this test. It is turned into an empty string below,
            // which gives like '%%'.
            if (articleName != "")
            {
                // Each single quote is doubled so the text stays inside the quoted literal. For
                // example, O'Neil becomes O''Neil.
                string safeName = articleName == null ? "" : articleName.Replace("'", "''");
                // Each filter is a fragment that begins with "and". With neither filter set,
                // strWhere stays empty.
                strWhere = strWhere + "and A.Title like '%" + safeName + "%'";
            }
            // An articleType of 0 means no type filter is added.
            if (articleType != 0)
            {
                strWhere = strWhere + "and A.TypeId ='" + articleType + "'";
            }

            pkey = "A.ArticleId";
            // The sort direction for the key column A.ArticleId, handed to the paging helper
            // together with pkey.
            string orderfield = "ASC";

            // recordCount and dt come back from the helper, and the list is built only on success.
            string resultFlag = MySqlHelper.GetPagingRecordIndex(pageIndex, pageSize, tables, percolumns, strWhere, pkey, orderfield, out recordCount, out dt);
            if (resultFlag.Equals(def.SUCCESS))
            {
                listInfo = new List<ArticleInfo>(dt.Rows.Count);
                foreach (DataRow dr in dt.Rows)
                {
                    ArticleInfo info = new ArticleInfo();
                    info.ArticleId = Common.GetInt(dr["ArticleId"]);
                    info.Title = Common.GetString(dr["Title"]);
                    info.TypeId = Common.GetInt(dr["TypeId"]);
                    info.Author = Common.GetString(dr["Author"]);
                    info.Email = Common.GetString(dr["Email"]);
                    info.LinkUrl = Common.GetString(dr["LinkUrl"]);
                    info.ArticleContent = Common.GetString(dr["ArticleContent"]);
                    info.ShowFlag = Common.GetInt(dr["ShowFlag"]);
                    if (dr["AddTime"] != null)
                    {
                        info.AddTime = Common.GetDateTime(dr["AddTime"]);
                    }
                    if (dr["PublishTime"] != null)
                    {
                        info.PublishTime = Common.GetDateTime(dr["PublishTime"]);
                    }

                    // TypeName comes from the joined ArticleType table. It is wrapped in a new
                    // ArticleType with only that field set.
                    ArticleType type = new ArticleType();
                    type.TypeName = Common.GetString(dr["TypeName"]);
                    info.MyArticleType = type;

                    listInfo.Add(info);
                }
            }
            return resultFlag;
        }
        #endregion

        public string ArticleInfoEditViewCount(int articleId)//修改浏览次数+1
        {
            int result = 0;
            // The increment happens inside the UPDATE, so the old count never has to be read
            // first. The affected-row count placed in result is not passed back.
            string updateSql = "Update dbo.ArticleInfo  Set  ViewCount=ViewCount+1 Where ArticleId=" + articleId;
            string resultFlag = MySqlHelper.ExecNonSql(updateSql, out result);

            return resultFlag;
        }

        #region 根据文章编号取得单个文章实体
        /// <summary>
        /// 根据文章编号取得单个文章实体
        /// </summary>
        /// <param name="ArticleId">文章编号</param>
        /// <param name="myInfo">文章实体引用</param>
        /// <returns></returns>
        public String GetArticleInfoById(int ArticleId, out ArticleInfo myInfo)
        {
            // myInfo is created before the call, so it is never null. On a failed call, or when no
            // row is read, the caller gets a blank entity.
            myInfo = new ArticleInfo();
            System.Data.SqlClient.SqlParameter spReturnValue = new System.Data.SqlClient.SqlParameter("@ReturnValue", System.Data.SqlDbType.NVarChar, 50);
            spReturnValue.Direction = System.Data.ParameterDirection.Output;
            System.Data.SqlClient.SqlParameter[] paras ={ new SqlParameter("@ArticleId", ArticleId),
                                                         spReturnValue};
            System.Data.SqlClient.SqlDataReader dr = null;

            string resultFlag = MySqlHelper.ExecReaderSP("GetArticleInfoById", paras, out dr);
            if (resultFlag.Equals(def.SUCCESS))
            {
                try
                {
                    // Only the first row is read. If there is none, the flag stays successful and
                    // myInfo stays blank.
                    if (dr.Read())
                    {
                        myInfo.ArticleId = Common.GetInt(dr["ArticleId"]);
                        myInfo.Brief = dr["Brief"].ToString();
                        myInfo.Title = Common.GetString(dr["Title"]);
                        myInfo.TypeId = Common.GetInt(dr["TypeId"]);
                        myInfo.Author = Common.GetString(dr["Author"]);
                        myInfo.Email = Common.GetString(dr["Email"]);
                        myInfo.LinkUrl = Common.GetString(dr["LinkUrl"]);
                        myInfo.ArticleContent = Common.GetString(dr["ArticleContent"]);
                        myInfo.ShowFlag = Common.GetInt(dr["ShowFlag"]);
                        if (dr["AddTime"] != null)
                        {
                            myInfo.AddTime = Common.GetDateTime(dr["AddTime"]);
                        }
                        if (dr["PublishTime"] != null)
                        {
                            myInfo.PublishTime = Common.GetDateTime(dr["PublishTime"]);
                        }

                        ArticleType type = new ArticleType();
                        type.TypeName = Common.GetString(dr["TypeName"]);
                        myInfo.MyArticleType = type;
                    }
                }
                catch (Exception ex)
                {
                    // An error while reading returns the exception message in place of the flag.
                    // The finally block still closes the reader.
                    return ex.Message;
                }
                finally
                {
                    if (dr != null)
                    {
                        // Closing the reader here covers both the normal path and the early return
                        // in catch.
                        dr.Close();
                    }
                }
            }
            return resultFlag;
        }
        #endregion
    }
}
