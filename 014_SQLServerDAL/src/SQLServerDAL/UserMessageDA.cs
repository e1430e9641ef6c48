/*
 * Reads and writes user messages through SqlManager.MySqlHelper, which reports each outcome as a
 * status string where "000000" means success. Each public method returns that string or SQL text,
 * and hands data back through out parameters. The three paging methods differ only in the table
 * expression, filter and sort they give GetPagingRecordIndex, and in which columns they copy into
 * Model.UserMessage, so each list carries only those fields. String values placed into SQL text go
 * through SqlEscape, while UserMessageAdd uses SqlParameters instead.
 */
namespace SQLServerDAL
{
    using SiteCommon;
    using static SqlManager;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;

    public class UserMessageDA
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' literal; for example,
        /// it's becomes it''s. Null is returned as null.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public string UserMessageAdd(Model.UserMessage userMessage)
        {
            int rows = 0;
            // @ReturnValue is an output NVarChar(50) and is also the last element of arParms, so
            // the procedure can write to it and the value can be read after ExecNonSP.
            SqlParameter parameter = new SqlParameter("@ReturnValue", SqlDbType.NVarChar, 50);
            parameter.Direction = ParameterDirection.Output;
            SqlParameter[] arParms = new SqlParameter[] {
                new SqlParameter("@UserId", userMessage.UserId), new SqlParameter("@Title", userMessage.Title), new SqlParameter("@MessageContent", userMessage.MessageContent), new SqlParameter("@GoodsId", userMessage.GoodsId), new SqlParameter("@UserIP", userMessage.UserIP), new SqlParameter("@ShowFlag", userMessage.ShowFlag), new SqlParameter("@BackContent", userMessage.BackContent), new SqlParameter("@AddTime", userMessage.AddTime), new SqlParameter("@RP_Datetime", userMessage.RP_Datetime), new SqlParameter("@AddJF", userMessage.AddJF), new SqlParameter("@BYZD1", userMessage.BYZD1), new SqlParameter("@BYZD2", userMessage.BYZD2), new SqlParameter("@BYZD3", userMessage.BYZD3), new SqlParameter("@BYZD4", userMessage.BYZD4), parameter
             };
            string strRet = SqlManager.MySqlHelper.ExecNonSP("UserMessageAdd", arParms, out rows);
            // On "000000" the procedure's output value is returned as text; any other status
            // string is returned unchanged.
            if (strRet.Equals("000000"))
            {
                return parameter.Value.ToString();
            }
            return strRet;
        }

        public string GetPagingMessage(int pageIndex, int pageSize, string userId, out int recordCount, out List<Model.UserMessage> messageList)
        {
            DataTable dtb = null;
            // messageList is cleared up front and stays null unless the status is "000000".
            messageList = null;
            recordCount = 0;
            string tableNames = "UserMessage AS U";
            string fieldNames = "U.* ";
            string strWhere = "";
            // An empty userId leaves the filter empty, so every message is paged; otherwise only
            // that user's rows with BYZD4=1 are selected.
            if (userId != "")
            {
                strWhere = " U.UserId='" + SqlEscape(userId) + "' and U.BYZD4=1";
            }
            string orderByField = "U.MessageId";
            string orderByType = "ASC";
            // The helper builds the paged query from these pieces, ascending by MessageId, and
            // fills recordCount and dtb.
            string strRet = SqlManager.MySqlHelper.GetPagingRecordIndex(pageIndex, pageSize, tableNames, fieldNames, strWhere, orderByField, orderByType, out recordCount, out dtb);
            if (strRet.Equals("000000"))
            {
                // Only the columns copied below are set; every other property keeps its default.
                messageList = new List<Model.UserMessage>(dtb.Rows.Count);
                foreach (DataRow dr in dtb.Rows)
                {
                    Model.UserMessage u = new Model.UserMessage();
                    u.MessageId = Common.GetInt(dr["MessageId"]);
                    u.BYZD3 = Common.GetInt(dr["BYZD3"]);
                    u.Title = Common.GetString(dr["Title"]);
                    u.BYZD1 = Common.GetString(dr["BYZD1"]);
                    u.MessageContent = Common.GetString(dr["MessageContent"]);
                    u.AddTime = Common.GetDateTime(dr["AddTime"]);
                    u.RP_Datetime = Common.GetDateTime(dr["RP_Datetime"]);
                    u.BackContent = Common.GetString(dr["BackContent"]);
                    messageList.Add(u);
                }
            }
            return strRet;
        }



        public string GetPagingMessageByGoodsId(int pageIndex, int pageSize, string goodsId, out int recordCount, out List<Model.UserMessage> messageList)
        {
            DataTable dtb = null;
            messageList = null;
            recordCount = 0;
            // The inner join keeps only messages whose GoodsId matches a CA_CODE in
            // COMMODITY_AUTO.
            string tableNames = "UserMessage U inner join dbo.COMMODITY_AUTO G on U.GoodsId=G.CA_CODE ";
            string fieldNames = "U.*,G.CA_NAME,G.CA_CODE";
            // Only messages with ShowFlag=1 are selected, and a non-empty goodsId adds a match on
            // U.goodsId.
            string strWhere = "and ShowFlag=1";
            if (goodsId != "")
            {
                strWhere += " and U.goodsId='" + SqlEscape(goodsId) + "'";
            }
            string orderByField = "U.MessageId";
            // Newest messages come first because the sort is MessageId descending.
            string orderByType = "desc";
            string strRet = SqlManager.MySqlHelper.GetPagingRecordIndex(pageIndex, pageSize, tableNames, fieldNames, strWhere, orderByField, orderByType, out recordCount, out dtb);
            if (strRet.Equals("000000"))
            {
                messageList = new List<Model.UserMessage>(dtb.Rows.Count);
                foreach (DataRow dr in dtb.Rows)
                {
                    Model.UserMessage u = new Model.UserMessage();
                    u.UserId = Common.GetString(dr["UserId"]);
                    u.MessageId = Common.GetInt(dr["MessageId"]);
                    u.BackContent = Common.GetString(dr["BackContent"]);
                    u.Title = Common.GetString(dr["Title"]);
                    u.MessageContent = Common.GetString(dr["MessageContent"]);
                    u.UserIP = Common.GetString(dr["UserIP"]);
                    u.ShowFlag = Common.GetInt(dr["ShowFlag"]);
                    if (dr["AddTime"] != null)
                    {
                        u.AddTime = Common.GetDateTime(dr["AddTime"]);
                    }
                    if (dr["RP_Datetime"] != null)
                    {
                        u.RP_Datetime = Common.GetDateTime(dr["RP_Datetime"]);
                    }

                    messageList.Add(u);
                }
            }
            return strRet;
        }

        public string GetAllMessage(int pageIndex, int pageSize, out int recordCount, out List<Model.UserMessage> messageList)
        {
            DataTable dtb = null;
            messageList = null;
            recordCount = 0;
            // The left join keeps messages that have no matching goods row; for those rows CA_NAME
            // and CA_CODE come back as NULL.
            string tableNames = "UserMessage U left join dbo.COMMODITY_AUTO G on U.GoodsId=G.CA_CODE ";
            string fieldNames = "U.*,G.CA_NAME,G.CA_CODE ";
            // No filter is applied, so every message is paged, newest first.
            string strWhere = "";
            string orderByField = "U.MessageId";
            string orderByType = "DESC";
            string strRet = SqlManager.MySqlHelper.GetPagingRecordIndex(pageIndex, pageSize, tableNames, fieldNames, strWhere, orderByField, orderByType, out recordCount, out dtb);
            if (strRet.Equals("000000"))
            {
                messageList = new List<Model.UserMessage>(dtb.Rows.Count);
                foreach (DataRow dr in dtb.Rows)
                {
                    Model.UserMessage u = new Model.UserMessage();
                    u.BYZD1 = Common.GetString(dr["BYZD1"]);
                    u.MessageId = Common.GetInt(dr["MessageId"]);
                    u.UserId = Common.GetString(dr["UserId"]);
                    u.BackContent = Common.GetString(dr["BackContent"]);
                    u.Title = Common.GetString(dr["Title"]);
                    u.MessageContent = Common.GetString(dr["MessageContent"]);
                    u.AddTime = Common.GetDateTime(dr["AddTime"]);
                    u.GoodsId = Common.GetString(dr["GoodsId"]);
                    u.UserIP = Common.GetString(dr["CA_NAME"]);
                    u.ShowFlag = Common.GetInt(dr["ShowFlag"]);
                    u.Replayuser = Common.GetString(dr["Replayuser"]);
                    u.AddJF = Common.GetDecimal(dr["AddJF"]);
                    u.BYZD2 = Common.GetString(dr["BYZD2"]);
                    messageList.Add(u);
                }
            }
            return strRet;
        }


        public string getUserMessageByMessageId(string messageId, out Model.UserMessage myUserMessage)
        {
            DataSet ds = null;
            // The model is created before the query, so on failure or when no row matches, the
            // caller gets an empty model rather than null.
            myUserMessage = new Model.UserMessage();
            // messageId goes through Common.GetInt before concatenation, so the converted value
            // enters the SQL text, not the raw string.
            string sql = "select * from  userMessage where messageId=" + Common.GetInt(messageId);
            string strRet = SqlManager.MySqlHelper.ExecDatasetSql(sql, out ds);
            if (strRet.Equals("000000"))
            {
                // Each row overwrites the same object, so with several rows the last one wins.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {

                    myUserMessage.AddTime = Common.GetDateTime(dr["AddTime"]);
                    myUserMessage.BackContent = Common.GetString(dr["BackContent"]);
                    myUserMessage.GoodsId = Common.GetString(dr["GoodsId"]);
                    myUserMessage.MessageContent = Common.GetString(dr["MessageContent"]);
                    myUserMessage.MessageId = Common.GetInt(dr["MessageId"]);
                    myUserMessage.Title = Common.GetString(dr["Title"]);
                    myUserMessage.UserId = Common.GetString(dr["UserId"]);
                    myUserMessage.UserIP = Common.GetString(dr["UserIP"]);
                    myUserMessage.AddJF = Common.GetInt(dr["AddJF"]);
                    myUserMessage.Replayuser = Common.GetString(dr["ReplayUser"]);
                }
            }
            return strRet;
        }

        public string UserMessageEdit(int messageId, string backContent, string replayUser, DateTime rp_datetime, decimal addjf)
        {
            // The text fields are escaped, while rp_datetime and addjf are concatenated through
            // their default ToString formatting. BYZD2 is set to 1, and the statement text is
            // returned to the caller.
            string sql = "Update userMessage set BackContent='" + SqlEscape(backContent) + "', ReplayUser='" + SqlEscape(replayUser) + "', RP_Datetime='" + rp_datetime + "',AddJF=" + addjf + ",BYZD2=1 where MessageId=" + messageId;
            return sql;
        }

        /// <summary>
        /// 修改是否显示，1-表示显示，2-表示隐藏
        /// </summary>
        public string UserMessageEdit(int messageId, int showflag, out int rows)
        {
            rows = 0;
            // showflag is written as given without a range check; GetPagingMessageByGoodsId lists
            // only rows with value 1. rows receives the affected count reported by ExecNonSql.
            string sql = "Update userMessage set ShowFlag=" + showflag + " where MessageId=" + messageId;
            return SqlManager.MySqlHelper.ExecNonSql(sql, out rows);
        }
    }
}
