/*
 * Reads and writes product comments and checks purchase history through SqlManager.MySqlHelper,
 * and every operation reports a status string in which "000000" means success. Most lookups build
 * SQL text by concatenation and pass string inputs through SqlEscape first. Add instead calls the
 * UserCommentAdd procedure and reads its @ReturnValue output. The three paged readers give
 * GetPagingRecordIndex a table expression, field list, filter fragment and sort, then map the
 * returned DataTable into COMMODITY_EVAL models, each filling a different set of properties.
 * UserCommentEdit only builds an UPDATE statement and returns its text for the caller to run.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using System.Collections.Generic;
using SiteCommon;

namespace SQLServerDAL
{
    public class UserCommentDA
    {
        /// <summary>
        /// 检查用户是否购买过该商品
        /// </summary>
        public bool CheckUserOrderThisGoods(string userId, string goodsId)
        {
            // The order table is joined to its detail rows by order id and filtered on customer
            // code and goods code; any matching row means the goods were ordered.
            string CMDString = " SELECT  1  FROM ORDERDOC  AS I  INNER JOIN ORDERDETAIL AS G  ON I.order_id=G.OD_id  WHERE I.ORDER_CUSTOMERCODE='" + SqlEscape(userId) + " 'AND G.OD_CMDCODE='" + SqlEscape(goodsId) + "'";
            DataSet ds = null;
            string result = SqlManager.MySqlHelper.ExecDatasetSql(CMDString, out ds);
            // A failed query is reported as false, the same answer as "never ordered".
            if (!result.Equals("000000"))
            {
                return false;
            }
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 发表评论-v2
        /// </summary>
        /// <param name="Eval"></param>
        /// <returns>000000：成功；其他失败</returns>
        public string Add(Model.COMMODITY_EVAL Eval)
        {
            int recordCount = 0;//执行影响的行数[预存返回的是1或者0，此参数基本没用]
            // The procedure's result comes back in this output parameter, which is read below only
            // after a successful call.
            SqlParameter rs = new SqlParameter("@ReturnValue", SqlDbType.NVarChar, 10);
            rs.Direction = ParameterDirection.Output;
            //设置参数
            SqlParameter[] paras = new SqlParameter[] 
            {
                new SqlParameter("@UserId",Eval.CE_USER),
                new SqlParameter("@GoodsId",Eval.CE_CODE),                
                new SqlParameter("@Rank", Eval.CE_LEVEL), 
                new SqlParameter("@UserIP",Eval.CE_FIELD20),
               new SqlParameter("@Title",Eval.CE_FIELD1),
                new SqlParameter("@CommentContent",Eval.CE_EVAL),
                rs
            };
            string result = SqlManager.MySqlHelper.ExecNonSP("UserCommentAdd", paras, out recordCount);
            // On success the caller gets the procedure's @ReturnValue as text instead of the
            // helper's status; on failure it gets the helper's code, so both kinds of result share
            // one return string.
            if (result.Equals("000000"))
            {
                return rs.Value.ToString();
            }
            return result;
        }

        /// <summary>
        /// 获取商品评论
        /// </summary>
        public string GetUserCommentByGoodsId(int pageIndex, int pageSize, string goodsId, out int recordCount, out List<Model.COMMODITY_EVAL> commentList)
        {
            DataTable dt = null;
            // The out values start as null and 0 so they are set even when the query fails;
            // commentList stays null unless the status is "000000".
            commentList = null;
            recordCount = 0;
            string CMDTables = "COMMODITY_EVAL  AS C";
            string Fields = "C.*";
            // Only comments with Show=1 are listed. With goodsId "A1" the filter becomes " and
            // C.Show=1 and C.CE_CODE= 'A1'"; an empty goodsId leaves only the Show condition, and
            // a null one passes the check and SqlEscape turns it into ''.
            string Filter = " and C.Show=1";
            if (goodsId != "")
            {
                Filter += " and C.CE_CODE= '" + SqlEscape(goodsId) + "'";
            }
            string OrderfldName = "C.CE_ID";
            string OrderType = "DESC";
            string result = SqlManager.MySqlHelper.GetPagingRecordIndex(pageIndex, pageSize, CMDTables, Fields, Filter, OrderfldName, OrderType, out recordCount, out dt);
            if (result.Equals("000000"))
            {
                {
                    // The list is sized to the page's rows; only the properties set below are
                    // filled, and the others, such as CE_CODE, keep the values the model is
                    // constructed with.
                    commentList = new List<Model.COMMODITY_EVAL>(dt.Rows.Count);
                    foreach (DataRow dr in dt.Rows)
                    {
                        Model.COMMODITY_EVAL model = new Model.COMMODITY_EVAL();

                        model.CE_ID = Common.GetInt(dr["CE_ID"]);
                        model.CE_LEVEL = Common.GetString(dr["CE_LEVEL"]);
                        model.CE_FIELD20 = Common.GetString(dr["CE_FIELD20"]);
                        model.CE_FIELD1 = Common.GetString(dr["CE_FIELD1"]);
                        model.CE_EVAL = Common.GetString(dr["CE_EVAL"]);
                        model.CE_TIME = Common.GetDateTime(dr["CE_TIME"]);
                        // CE_USER is taken with ToString rather than Common.GetString.
                        model.CE_USER = dr["CE_USER"].ToString();
                        commentList.Add(model);

                    }
                }
            }
            return result;

        }
        /// <summary>
        /// 个人中心获取评论
        /// </summary>
        public string GetUserCommentByUserIdAndTypeId(int pageIndex, int pageSize, string userId, out int recordCount, out List<Model.COMMODITY_EVAL> commentList)
        {
            DataTable dt = null;
            commentList = null;
            recordCount = 0;
            // The inner join adds CA_NAME and CA_CODE from COMMODITY_AUTO, and comments with no
            // matching COMMODITY_AUTO row drop out of the list.
            string CMDTables = "COMMODITY_EVAL  AS C inner join  COMMODITY_AUTO AS G on C.CE_CODE=G.CA_CODE";
            string Fields = "C.*,G.CA_NAME,G.CA_CODE";
            // Unlike the goods listing, no Show condition applies here, so hidden comments are
            // included; an empty userId adds no user condition and lists every user's comments.
            string Filter = "";
            if (userId != "")
            {
                Filter += " and C.CE_User= '" + SqlEscape(userId) + "'";
            }
            string OrderfldName = "C.CE_ID";
            string OrderType = "DESC";
            string result = SqlManager.MySqlHelper.GetPagingRecordIndex(pageIndex, pageSize, CMDTables, Fields, Filter, OrderfldName, OrderType, out recordCount, out dt);
            if (result.Equals("000000"))
            {
                {
                    commentList = new List<Model.COMMODITY_EVAL>(dt.Rows.Count);
                    foreach (DataRow dr in dt.Rows)
                    {
                        Model.COMMODITY_EVAL model = new Model.COMMODITY_EVAL();

                        model.CE_ID = Common.GetInt(dr["CE_ID"]);
                        model.CE_LEVEL = Common.GetString(dr["CE_LEVEL"]);
                        model.CE_TIME = Common.GetDateTime(dr["CE_TIME"]);
                        model.CE_EVAL = Common.GetString(dr["CE_EVAL"]);
                        model.CE_FIELD1 = Common.GetString(dr["CE_FIELD1"]);
                        // In this listing CE_CODE carries CA_NAME and CE_USER carries CA_CODE, not
                        // the commenting user, so callers must read these properties accordingly.
                        model.CE_CODE = Common.GetString(dr["CA_NAME"]);
                        model.CE_FIELD20 = Common.GetString(dr["CE_FIELD20"]);
                        model.CE_USER = Common.GetString(dr["CA_CODE"]);


                        commentList.Add(model);

                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 后台获取评论
        /// </summary>
        public string GetAllComment(int pageIndex, int pageSize, out int recordCount, out List<Model.COMMODITY_EVAL> commentList)
        {
            DataTable dt = null;
            commentList = null;
            recordCount = 0;
            // CE_LEVEL is joined to EVAL_LEVEL to fetch EL_NAME; a comment whose level code or
            // goods code has no matching row in the joined tables is left out.
            string CMDTables = "COMMODITY_EVAL INNER JOIN COMMODITY_AUTO ON CA_CODE=CE_CODE INNER JOIN EVAL_LEVEL ON CE_LEVEL=EL_CODE ";
            string Fields = "CE_USER,CE_ID,CE_CODE,CA_NAME,CE_FIELD1,CE_EVAL,EL_NAME,AddJF,Show ";
            // The empty filter lists every comment, whatever its Show value.
            string Filter = "";
            string OrderfldName = "CE_ID";
            string OrderType = "DESC";
            string result = SqlManager.MySqlHelper.GetPagingRecordIndex(pageIndex, pageSize, CMDTables, Fields, Filter, OrderfldName, OrderType, out recordCount, out dt);
            if (result.Equals("000000"))
            {
                {
                    commentList = new List<Model.COMMODITY_EVAL>(dt.Rows.Count);
                    foreach (DataRow dr in dt.Rows)
                    {
                        Model.COMMODITY_EVAL model = new Model.COMMODITY_EVAL();

                        model.CE_USER = Common.GetString(dr["CE_USER"]);
                        model.CE_ID = Common.GetInt(dr["CE_ID"]);
                        model.CE_CODE = Common.GetString(dr["CE_CODE"]);
                        model.CE_FIELD1 = Common.GetString(dr["CE_FIELD1"]);
                        // Here CE_FIELD20 holds CA_NAME and CE_LEVEL holds the level name EL_NAME
                        // instead of the level code.
                        model.CE_FIELD20 = Common.GetString(dr["CA_NAME"]);
                        model.CE_EVAL = Common.GetString(dr["CE_EVAL"]);
                        model.CE_LEVEL = Common.GetString(dr["EL_NAME"]);
                        model.AddJF = Common.GetDecimal(dr["AddJF"]);
                        model.Show = Common.GetInt(dr["Show"]);


                        commentList.Add(model);

                    }
                }
            }
            return result;

        }

        /// <summary>
        /// 修改评论 
        /// </summary>
        public string UserCommentEdit(int commentId, decimal addjf, int show)
        {

            // The statement is returned, not executed; running it sets BYZD1 to 1 and writes AddJF
            // and Show for the given CE_ID. For commentId 5, addjf 2 and show 1 the text is
            // "Update COMMODITY_EVAL Set BYZD1=1,AddJF=2, Show=1 Where CE_ID=5".
            string sql = "Update COMMODITY_EVAL Set BYZD1=1,AddJF=" + addjf + ", Show=" + show + " Where CE_ID=" + commentId;
            return sql;
        }
        /// <summary>
        /// 根据Id取得评论 
        /// </summary>
        public string getUserCommentById(int commentId, out Model.COMMODITY_EVAL myUserComment)
        {
            DataSet ds = null;
            // A new model is always returned; if no row matches it stays empty while the status
            // can still be "000000", and if several rows came back the last one's values would
            // remain.
            myUserComment = new Model.COMMODITY_EVAL();
            string cmdString = "select * from  COMMODITY_EVAL where CE_ID=" + Common.GetInt(commentId);
            string result = SqlManager.MySqlHelper.ExecDatasetSql(cmdString, out ds);
            if (result.Equals("000000"))
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    myUserComment.CE_TIME = Common.GetDateTime(dr["CE_TIME"]);
                    myUserComment.CE_CODE = Common.GetString(dr["CE_CODE"]);
                    myUserComment.CE_EVAL = Common.GetString(dr["CE_EVAL"]);
                    myUserComment.CE_ID = Common.GetInt(dr["CE_ID"]);
                    myUserComment.CE_FIELD1 = Common.GetString(dr["CE_FIELD1"]);
                    myUserComment.CE_USER = Common.GetString(dr["CE_USER"]);
                    myUserComment.CE_FIELD20 = Common.GetString(dr["CE_FIELD20"]);
                    // AddJF is read with Common.GetInt here, while GetAllComment reads it with
                    // Common.GetDecimal.
                    myUserComment.AddJF = Common.GetInt(dr["AddJF"]);
                    myUserComment.CE_LEVEL = Common.GetString(dr["CE_LEVEL"]);
                    myUserComment.Show = Common.GetInt(dr["Show"]);
                    myUserComment.BYZD1 = Common.GetInt(dr["BYZD1"]);

                }
            }
            return result;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, turning a'b
        /// into a''b; null becomes an empty string.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

    }
}
