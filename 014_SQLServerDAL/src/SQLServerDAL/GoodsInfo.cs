/*
 * Reads storefront data for a shop site from SQL Server and returns it either as lists of model
 * objects or as a raw DataSet. Each method builds a SQL string, runs it through the shared
 * SqlManager.MySqlHelper, and passes the helper's string result code back to the caller unchanged.
 * The list methods only fill their out list when that code is "000000"; otherwise the list stays
 * null. Most product queries share one pattern: they prefer a display name from COMMODITY_AUTO
 * over SHANGPIN.SPMC, and they inner-join COMMODITY_PIC to get one default picture. The class
 * holds no state, so calls can come in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Model;
using SiteCommon;
using static SQLServerDAL.SqlManager;


namespace SQLServerDAL
{
    /// <summary>
    /// 商品信息相关的数据操作类
    /// </summary>
    public class GoodsInfo
    {
        /// <summary>
        /// 获取推荐商品列表
        /// </summary>
        public string GetRecommendGoodsList(out List<Model.SHANGPIN> goodsList)
        {
            DataSet ds;
            // The out list stays null unless the query succeeds, so callers should check the
            // returned code before using the list.
            goodsList = null;
            // The CASE uses A.CA_NAME only when it is longer than one character. A one-letter
            // name, an empty name or a NULL name (NULL from the left join, where LEN gives NULL
            // and the test fails) falls back to S.SPMC. The inner join with the CP_PART=0,
            // CP_DEFAULT=1 filter drops products that have no such picture, and repeats a product
            // once for each matching picture row. NULL click counts sort last under DESC.
            string sql = "select top 10 (CASE WHEN LEN(A.[CA_NAME])>1 THEN "
                + "A.[CA_NAME] ELSE S.SPMC END) as SPMC,S.SPDM,S.BZSJ,A.CA_CLICKCOUNT,C.CP_PICPATH from dbo.SHANGPIN  AS S  " +
                "left join dbo.COMMODITY_AUTO  AS A  on S.SPDM=A.CA_CODE  inner join dbo. COMMODITY_PIC  " +
                "AS C on C.CP_CODE=S.SPDM  where  C.CP_PART=0 and C.CP_DEFAULT=1 order by A.CA_CLICKCOUNT  desc";
            // ds is filled by the helper; the returned string is both the status this method
            // checks and the value it passes back.
            string result = SqlManager.MySqlHelper.ExecDatasetSql(sql, out ds);
            if (result.Equals("000000"))
            {
                // The list is sized to the row count up front. A successful query with no rows
                // yields an empty list, not null.
                goodsList = new List<Model.SHANGPIN>(ds.Tables[0].Rows.Count);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    Model.SHANGPIN shangpin = new Model.SHANGPIN();
                    // SPDM and SPMC are read with ToString, so a DBNull would become an empty
                    // string. The other two columns go through the Common helpers instead.
                    shangpin.SPDM = row["SPDM"].ToString();
                    shangpin.SPMC = row["SPMC"].ToString();
                    shangpin.BZSJ = Common.GetDecimal(row["BZSJ"]);
                    // The default picture path is stored in the SPTM property of the model.
                    shangpin.SPTM = Common.GetString(row["CP_PICPATH"]);
                    goodsList.Add(shangpin);
                }
            }
            return result;
        }



        /// <summary>
        /// 获取推荐今日商品列表
        /// </summary>
        public string getRecordTodayGoodsList(out List<Model.SHANGPIN> goodsList)
        {
            DataSet ds;
            goodsList = null;
            // There is no ORDER BY here, so the server decides which four matching rows come back.
            // Although COMMODITY_AUTO is left-joined, the A.CA_RCMD=1 test rejects products
            // without an A row, because their NULL flag never equals 1.
            string sql = "select top 4 (CASE WHEN LEN(A.[CA_NAME])>1 THEN "
                + "A.[CA_NAME] ELSE S.SPMC END) as SPMC,S.SPDM ,S.BZSJ,C.CP_PICPATH from dbo.SHANGPIN  AS S " +
                "left join dbo.COMMODITY_AUTO  AS A  on S.SPDM=A.CA_CODE  inner join dbo. COMMODITY_PIC  " +
                "AS C on C.CP_CODE=S.SPDM  where  C.CP_PART=0 and " +
                " C.CP_DEFAULT=1  and A.CA_RCMD=1 ";
            string result = SqlManager.MySqlHelper.ExecDatasetSql(sql, out ds);
            if (result.Equals("000000"))
            {
                goodsList = new List<Model.SHANGPIN>(ds.Tables[0].Rows.Count);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    Model.SHANGPIN shangpin = new Model.SHANGPIN();
                    shangpin.SPDM = row["SPDM"].ToString();
                    shangpin.SPMC = row["SPMC"].ToString();
                    shangpin.BZSJ = Common.GetDecimal(row["BZSJ"]);
                    shangpin.SPTM = Common.GetString(row["CP_PICPATH"]);
                    goodsList.Add(shangpin);
                }
            }
            return result;
        }

        /// <summary>
        /// 获取最佳商品列表
        /// </summary>
        public string getBestGoodsList(out List<Model.SHANGPIN> goodsList)
        {
            DataSet ds;
            goodsList = null;
            // This is the same SQL text as getRecordTodayGoodsList, so both methods draw from the
            // same CA_RCMD=1 set.
            string sql = "select top 4 (CASE WHEN LEN(A.[CA_NAME])>1 THEN "
                + "A.[CA_NAME] ELSE S.SPMC END) as SPMC,S.SPDM ,S.BZSJ,C.CP_PICPATH from dbo.SHANGPIN  AS S " +
                "left join dbo.COMMODITY_AUTO  AS A  on S.SPDM=A.CA_CODE  inner join dbo. COMMODITY_PIC  " +
                "AS C on C.CP_CODE=S.SPDM  where  C.CP_PART=0 and " +
                " C.CP_DEFAULT=1  and A.CA_RCMD=1 ";
            string result = SqlManager.MySqlHelper.ExecDatasetSql(sql, out ds);
            if (result.Equals("000000"))
            {
                goodsList = new List<Model.SHANGPIN>(ds.Tables[0].Rows.Count);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    Model.SHANGPIN shangpin = new Model.SHANGPIN();
                    shangpin.SPDM = row["SPDM"].ToString();
                    shangpin.SPMC = row["SPMC"].ToString();
                    shangpin.BZSJ = Common.GetDecimal(row["BZSJ"]);
                    shangpin.SPTM = Common.GetString(row["CP_PICPATH"]);
                    goodsList.Add(shangpin);
                }
            }
            return result;
        }

        /// <summary>
        /// 获取新品商品列表
        /// </summary>
        public string getNewGoodsList(out List<Model.SHANGPIN> goodsList)
        {
            DataSet ds;
            goodsList = null;
            // The filter is A.CA_NEW=1, which again excludes products with no COMMODITY_AUTO row.
            // CA_NEW is selected but never copied into the model below.
            string sql = "select top 4 (CASE WHEN LEN(A.[CA_NAME])>1 THEN "
                + "A.[CA_NAME] ELSE S.SPMC END) as SPMC,S.SPDM ,S.BZSJ, A.CA_NEW,C.CP_PICPATH from dbo.SHANGPIN  AS S " +
                " left join dbo.COMMODITY_AUTO  AS A  on S.SPDM=A.CA_CODE  inner join dbo. COMMODITY_PIC  " +
                "AS C on C.CP_CODE=S.SPDM  where  C.CP_PART=0 and " +
                " C.CP_DEFAULT=1  and A.CA_NEW=1 ";
            string result = SqlManager.MySqlHelper.ExecDatasetSql(sql, out ds);
            if (result.Equals("000000"))
            {
                goodsList = new List<Model.SHANGPIN>(ds.Tables[0].Rows.Count);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    Model.SHANGPIN shangpin = new Model.SHANGPIN();
                    shangpin.SPDM = row["SPDM"].ToString();
                    shangpin.SPMC = row["SPMC"].ToString();
                    shangpin.BZSJ = Common.GetDecimal(row["BZSJ"]);
                    shangpin.SPTM = Common.GetString(row["CP_PICPATH"]);
                    goodsList.Add(shangpin);
                }
            }
            return result;
        }


        /// <summary>
        /// 获取最新上架商品列表
        /// </summary>
        public string getNewSollGoodsList(out List<Model.SHANGPIN> goodsList)
        {
            DataSet ds;
            goodsList = null;
            // This is the same query and row mapping as getNewGoodsList, limited to four rows with
            // no ordering.
            string sql = "select top 4 (CASE WHEN LEN(A.[CA_NAME])>1 THEN "
                + "A.[CA_NAME] ELSE S.SPMC END) as SPMC,S.SPDM ,S.BZSJ, A.CA_NEW,C.CP_PICPATH from dbo.SHANGPIN  AS S " +
                " left join dbo.COMMODITY_AUTO  AS A  on S.SPDM=A.CA_CODE  inner join dbo. COMMODITY_PIC  " +
                "AS C on C.CP_CODE=S.SPDM  where  C.CP_PART=0 and " +
                " C.CP_DEFAULT=1  and A.CA_NEW=1 ";
            string result = SqlManager.MySqlHelper.ExecDatasetSql(sql, out ds);
            if (result.Equals("000000"))
            {
                goodsList = new List<Model.SHANGPIN>(ds.Tables[0].Rows.Count);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    Model.SHANGPIN shangpin = new Model.SHANGPIN();
                    shangpin.SPDM = row["SPDM"].ToString();
                    shangpin.SPMC = row["SPMC"].ToString();
                    shangpin.BZSJ = Common.GetDecimal(row["BZSJ"]);
                    shangpin.SPTM = Common.GetString(row["CP_PICPATH"]);
                    goodsList.Add(shangpin);
                }
            }
            return result;
        }
        /// <summary>
        /// 获取赠品专区商品列表
        /// </summary>
        public string getGiftGoodsList(out List<Model.SHANGPIN> goodsList)
        {
            DataSet ds;
            goodsList = null;
            // Only products with A.CA_GIFT=1 and a default part-0 picture qualify. The selected
            // CA_GIFT column is not mapped.
            string sql = "select top 4 (CASE WHEN LEN(A.[CA_NAME])>1 THEN " +
                "A.[CA_NAME] ELSE S.SPMC END) as SPMC,S.SPDM ,S.BZSJ,A.CA_GIFT,C.CP_PICPATH from dbo.SHANGPIN  AS S " +
                " left join dbo.COMMODITY_AUTO  AS A  on S.SPDM=A.CA_CODE  inner join dbo. COMMODITY_PIC  " +
                "AS C on C.CP_CODE=S.SPDM  where  C.CP_PART=0 and " +
                " C.CP_DEFAULT=1  and A.CA_GIFT=1 ";
            string result = SqlManager.MySqlHelper.ExecDatasetSql(sql, out ds);
            if (result.Equals("000000"))
            {
                goodsList = new List<Model.SHANGPIN>(ds.Tables[0].Rows.Count);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    Model.SHANGPIN shangpin = new Model.SHANGPIN();
                    shangpin.SPDM = row["SPDM"].ToString();
                    shangpin.SPMC = row["SPMC"].ToString();
                    shangpin.BZSJ = Common.GetDecimal(row["BZSJ"]);
                    shangpin.SPTM = Common.GetString(row["CP_PICPATH"]);
                    goodsList.Add(shangpin);
                }
            }
            return result;
        }
        /// <summary>
        /// 获取积分兑换商品列表
        /// </summary>
        public string getPointsExcaGoodsList(out List<Model.SHANGPIN> goodsList)
        {
            DataSet ds;
            goodsList = null;
            // This is the same SQL as getGiftGoodsList, so the points-exchange list is drawn from
            // the CA_GIFT=1 products.
            string sql = "select top 4 (CASE WHEN LEN(A.[CA_NAME])>1 THEN " +
                "A.[CA_NAME] ELSE S.SPMC END) as SPMC,S.SPDM ,S.BZSJ,A.CA_GIFT,C.CP_PICPATH from dbo.SHANGPIN  AS S " +
                " left join dbo.COMMODITY_AUTO  AS A  on S.SPDM=A.CA_CODE  inner join dbo. COMMODITY_PIC  " +
                "AS C on C.CP_CODE=S.SPDM  where  C.CP_PART=0 and " +
                " C.CP_DEFAULT=1  and A.CA_GIFT=1 ";
            string result = SqlManager.MySqlHelper.ExecDatasetSql(sql, out ds);
            if (result.Equals("000000"))
            {
                goodsList = new List<Model.SHANGPIN>(ds.Tables[0].Rows.Count);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    Model.SHANGPIN shangpin = new Model.SHANGPIN();
                    shangpin.SPDM = row["SPDM"].ToString();
                    shangpin.SPMC = row["SPMC"].ToString();
                    shangpin.BZSJ = Common.GetDecimal(row["BZSJ"]);
                    shangpin.SPTM = Common.GetString(row["CP_PICPATH"]);
                    goodsList.Add(shangpin);
                }
            }
            return result;
        }

        /// <summary>
        /// 会员退换商品
        /// </summary>
        /// <param name="userId">会员号</param>
        /// <param name="ds">退换商品结果集</param>
        public string GetUserChangeGoodsListByUserId(string userId,out DataSet ds)
        {
            // This empty DataSet is replaced by whatever ExecDatasetSql assigns through its out
            // argument.
            ds = new DataSet();
            // Return documents join their detail rows on RD_ID = RDD_ID, then SHANGPIN by item
            // code, with the same CA_NAME/SPMC fallback as above. The user id is placed inside a
            // quoted literal with each single quote doubled, so O'Brien becomes 'O''Brien'. A null
            // id turns into '' and matches only rows whose customer code is empty.
            string sql =
                "select R.RD_ID,"
                + "R.RD_DOCID, T.RDD_CMDCODE ,"
                + "R.RD_REASON, "
                + "T.RDD_CMDCODE,"
                + "SPMC=CASE WHEN LEN(A.[CA_NAME])>1 THEN "
                + "A.[CA_NAME] ELSE O.SPMC END "
                + "from RETURNDOC  AS R inner join RETURNDOCDETAIL  "
                +"AS  T  on R.RD_ID=T.RDD_ID "
                + "inner join SHANGPIN AS O on T.RDD_CMDCODE=O.SPDM "
                + "LEFT JOIN [COMMODITY_AUTO] A ON O.[SPDM]=A.[CA_CODE] "
                + "where" +
                "  R.RD_CUSTOMERCODE ='" + (userId ?? "").Replace("'", "''") + "'";

            // The raw DataSet goes back to the caller; no rows are mapped to model objects here.
            return SqlManager.MySqlHelper.ExecDatasetSql(sql, out ds);
        }
        /// <summary>
        /// 获取热评商品列表
        /// </summary>
        public string getHotCommentGoodsList(out List<Model.SHANGPIN> goodsList)
        {
            DataSet ds;
            goodsList = null;
            // The six products with the highest CA_EVALCOUNT are chosen. This query has no picture
            // join or flag filter, so products without pictures or COMMODITY_AUTO rows can appear;
            // their NULL counts sort after every real count.
            string sql = "select top 6 (CASE WHEN LEN(A.[CA_NAME])>1 THEN " +
                "A.[CA_NAME] ELSE S.SPMC END) as SPMC, S.SPDM " +
                " from dbo.SHANGPIN  AS S left join dbo.COMMODITY_AUTO  AS A  on " +
                "S.SPDM=A.CA_CODE order by A.CA_EVALCOUNT desc";
            string result = SqlManager.MySqlHelper.ExecDatasetSql(sql, out ds);
            if (result.Equals("000000"))
            {
                goodsList = new List<Model.SHANGPIN>(ds.Tables[0].Rows.Count);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    Model.SHANGPIN shangpin = new Model.SHANGPIN();
                    // Only the code and display name are filled. Price and picture are not
                    // selected by this query, so they keep the model's defaults.
                    shangpin.SPDM = row["SPDM"].ToString();
                    shangpin.SPMC = row["SPMC"].ToString();

                    goodsList.Add(shangpin);
                }
            }
            return result;
        }
        /// <summary>
        /// 获取资讯
        /// </summary>
        public string getNews(out List<Model.NEWS> newsList)
        {
            DataSet ds;
            newsList = null;
            // Only rows with new_isdel=0 are taken, newest new_addTime first, at most six.
            string sql = "select top 6 new_id,new_title from news " +
                " where new_isdel=0 order by new_addTime desc";
            string result = SqlManager.MySqlHelper.ExecDatasetSql(sql, out ds);
            if (result.Equals("000000"))
            {
                newsList = new List<Model.NEWS>(ds.Tables[0].Rows.Count);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    Model.NEWS news = new Model.NEWS();
                    news.NEW_ID = Common.GetInt(row["new_id"]);
                    // The lookup key "new_Title" differs in case from the selected new_title.
                    // DataRow name lookups fall back to a case-insensitive match, so the column is
                    // still found.
                    news.NEW_TITLE = Common.GetString(row["new_Title"]);
                    newsList.Add(news);
                }
            }
            return result;
        }
        public string getUserCodeByEmail(string email)
        {
            SqlParameter parRet =
                new SqlParameter("@Ret", SqlDbType.VarChar, 256);
            parRet.Direction = ParameterDirection.Output;
            SqlParameter[] parm =
            {parRet,
                        new SqlParameter("@Email", email)};
            string exceptionMsg = "";
            string result =
                SqlManager.MySqlHelper
                .ExecScalarSP("getUserCodeByEmail", parm, out exceptionMsg);
            if (result.Equals("000000"))
            {
                return exceptionMsg;
            }
            else
            {
                return "exception";
            }
        }

        /// <summary>
        /// For one product code, lists each linked spec (guige2 code and name) with the name of
        /// every group it belongs to, via the spgg2 → guige2 → gpgg2 → group2 joins. The code is
        /// quoted with single quotes doubled, and null becomes an empty string. A spec with no
        /// group link is dropped by the inner joins, and a spec in several groups yields one row
        /// per group.
        /// </summary>
        public string getGroupNameAndOtherInfo(string spdm, out DataSet ds)
        {
            string sql = "select guige2.ggmc, guige2.ggdm, group2.gpmc " +
                "from spgg2 inner join guige2 on spgg2.ggdm = guige2.ggdm " +
                "inner join gpgg2 on gpgg2.ggdm = spgg2.ggdm " +
                "inner join group2 on gpgg2.gpdm = group2.gpdm " +
                "where spgg2.spdm ='" + (spdm ?? "").Replace("'", "''") + "'"
                ;
            return SqlManager.MySqlHelper.ExecDatasetSql(sql, out ds);
        }
    }
}
