/*
 * Data access for user messages: two paged lists that join each message to its author's UserInfo
 * and the GoodsInfo it refers to, an insert through the UserMessageAdd stored procedure, and a
 * query for one user's three latest shown messages. Every method calls SqlManager.MySqlHelper and
 * compares its status string with def.SUCCESS. Results go to out parameters and the status string
 * is returned, except for the insert, which returns the procedure's output value on success.
 * Paging is handed to GetPagingRecordIndex, which receives the table expression, column list,
 * extra where text, sort column and direction as separate strings.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using b2cModel;
using b2cCommon;
using b2cWebDAL ; 

namespace b2cWebDAL
{
   public class UserMessageDA
    {
        /// <summary>
        /// 留言列表，分页
        /// </summary>
       public string GetPagingMessage(int pageIndex, int pageSize, int userId, out int recordCount, out List<UserMessage> messageList)
        {
            DataTable dt = null;
            // messageList stays null unless the status is def.SUCCESS.
            messageList = null;
            recordCount = 0;
            string table = "UserMessage U inner join  UserInfo I  on U.UserId=I.UserId inner join GoodsInfo G on U.GoodsId=G.GoodsId ";
            string col = "U.*,I.*,G.GoodsName";
            string where = "and ShowFlag=1";
            // With userId 0 only messages with ShowFlag=1 are listed; any other userId replaces
            // the fragment, so that branch filters by U.UserId alone.
            if (userId!=0)
            {
                where = "and U.UserId=" + userId;
            }
            // Pages are ordered by U.MessageId ascending.
            string strDesc = "U.MessageId";
            string order = "ASC";
            string strRtn = SqlManager.MySqlHelper.GetPagingRecordIndex(pageIndex, pageSize, table, col, where, strDesc, order,
                out recordCount, out dt);
            if (strRtn.Equals(def.SUCCESS))
            {
                // Capacity is the number of rows on the returned page, not the total reported in
                // recordCount.
                messageList = new List<UserMessage>(dt.Rows.Count);

                foreach (DataRow dr in dt.Rows)
                {
                    UserMessage m = new UserMessage();
                    m.MessageId = SiteCommon.Common.GetInt(dr["MessageId"]);
                    m.BackContent = SiteCommon.Common.GetString(dr["BackContent"]);
                    m.Title = SiteCommon.Common.GetString(dr["Title"]);
                    m.MessageContent = SiteCommon.Common.GetString(dr["MessageContent"]);
                    m.UserIP = SiteCommon.Common.GetString(dr["UserIP"]);
                    m.ShowFlag = SiteCommon.Common.GetInt(dr["ShowFlag"]);
                    // Only the user name and goods name are taken from the joined tables; each
                    // message gets new UserInfo and GoodsInfo objects holding just those fields.
                    UserInfo userInfo = new UserInfo();
                    userInfo.UserName= SiteCommon.Common.GetString(dr["UserName"]);
                    m.MyUserInfo = userInfo;
                    GoodsInfo goodsInfo = new GoodsInfo();
                    goodsInfo.GoodsName = SiteCommon.Common.GetString(dr["GoodsName"]);
                    m.MyGoodsInfo = goodsInfo;
                    if (dr["AddTime"]!=null)
                    {
                        m.AddTime = SiteCommon.Common.GetDateTime(dr["AddTime"]);
                    }
                    messageList.Add(m);

                   
                }
            }
            return strRtn;
        }

        /// <summary>
        /// 留言列表，分页
        /// </summary>
        public string GetPagingMessageByGoodsId(int pageIndex, int pageSize, int goodsId, out int recordCount, out List<UserMessage> messageList)
        {
            DataTable dt = null;
            messageList = null;
            recordCount = 0;
            string table = "UserMessage U inner join  UserInfo I  on U.UserId=I.UserId inner join GoodsInfo G on U.GoodsId=G.GoodsId ";
            string col = "U.*,I.*,G.GoodsName,G.GoodsId";
            string where = "and ShowFlag=1";
            // Unlike GetPagingMessage, the goods filter is appended to the ShowFlag condition, so
            // goodsId 5 lists shown messages of goods 5 and goodsId 0 lists shown messages of
            // every goods.
            if (goodsId!=0)
            {
                where += " and U.goodsId="+goodsId;
            }
            string strDesc = "U.MessageId";
            // Sorted by U.MessageId descending, the reverse of GetPagingMessage.
            string order = "desc";
            string strRtn = SqlManager.MySqlHelper.GetPagingRecordIndex(pageIndex, pageSize, table, col, where, strDesc, order,
                out recordCount, out dt);
            if (strRtn.Equals(def.SUCCESS))
            {
                messageList = new List<UserMessage>(dt.Rows.Count);

                foreach (DataRow dr in dt.Rows)
                {
                    UserMessage m = new UserMessage();
                    m.MessageId = SiteCommon.Common.GetInt(dr["MessageId"]);
                    m.BackContent = SiteCommon.Common.GetString(dr["BackContent"]);
                    m.Title = SiteCommon.Common.GetString(dr["Title"]);
                    m.MessageContent = SiteCommon.Common.GetString(dr["MessageContent"]);
                    m.UserIP = SiteCommon.Common.GetString(dr["UserIP"]);
                    m.ShowFlag = SiteCommon.Common.GetInt(dr["ShowFlag"]);
                    UserInfo userInfo = new UserInfo();
                    userInfo.UserName = SiteCommon.Common.GetString(dr["UserName"]);
                    m.MyUserInfo = userInfo;
                    GoodsInfo goodsInfo = new GoodsInfo();
                    goodsInfo.GoodsName = SiteCommon.Common.GetString(dr["GoodsName"]);
                    m.MyGoodsInfo = goodsInfo;
                    if (dr["AddTime"] != null)
                    {
                        m.AddTime = SiteCommon.Common.GetDateTime(dr["AddTime"]);
                    }
                    messageList.Add(m);


                }
            }
            return strRtn;
        }


        public string UserMessageAdd (UserMessage userMessage)
      {
	    
        int iRet;  
        // ReturnValue 存储过程的返回值
	    SqlParameter pReturnValue =new SqlParameter("@ReturnValue" , SqlDbType.NVarChar,50);
	    // Marked as output so the procedure can write up to 50 characters into it; its Value is
	    // read only after the call.
	    pReturnValue.Direction=ParameterDirection.Output;
        
        // pReturnValue must be part of this array for the procedure to fill it; without it the
        // Value read below would be null.
        SqlParameter[] parameters = {
               
               new SqlParameter ("@UserId",userMessage.UserId),
			   new SqlParameter("@Title",userMessage.Title),
               new SqlParameter("@MessageContent",userMessage.MessageContent),
               new SqlParameter("@GoodsId",userMessage.GoodsId),
               new SqlParameter("@UserIP",userMessage.UserIP),
               new SqlParameter("@ShowFlag",userMessage.ShowFlag),
               new SqlParameter("@BackContent",userMessage.BackContent),

               pReturnValue            
                                       
                                      };

        string strRtn = SqlManager.MySqlHelper.ExecNonSP("UserMessageAdd",parameters , out iRet);
        if (strRtn.Equals(def.SUCCESS))
        {
           // On success the procedure's own output replaces def.SUCCESS as the result.
           return pReturnValue.Value.ToString();
        }
        else
            return strRtn;
    }

        /// <summary>
        /// 获取某用户最新（前3条）留言
        /// </summary>
        public string GetNewMessage(int userId, out List<UserMessage> myList)
        {
            SqlDataReader dr = null;
            // The list is created before the query, so it is empty rather than null when the query
            // fails.
            myList = new List<UserMessage>(10);
             // The SQL asks for this user's rows with ShowFlag=1, taking the three with the latest
             // addtime.
             string strSQL = "select top 3 * from  dbo.UserMessage where UserId=" + userId + "and ShowFlag=1  order by addtime desc";
             string strRtn = SqlManager.MySqlHelper.ExecReaderSql(strSQL, out dr);
            if (strRtn.Equals(def.SUCCESS))
             {
                 // The finally block closes the reader even if reading a column throws.
                 try
                 {
                 while (dr.Read())
                 {
                     // Only message fields are filled here; MessageId, ShowFlag and the user and
                     // goods details are not read.
                     UserMessage um = new UserMessage();
                     um.AddTime = SiteCommon.Common.GetDateTime(dr["AddTime"]);
                     um.BackContent = SiteCommon.Common.GetString(dr["BackContent"]);
                     um.GoodsId = SiteCommon.Common.GetInt(dr["GoodsId"]);
                     um.MessageContent = SiteCommon.Common.GetString(dr["MessageContent"]);
                     um.Title = SiteCommon.Common.GetString(dr["Title"]);
                     um.UserIP = SiteCommon.Common.GetString(dr["UserIP"]);
                     myList.Add(um);
                     
                 }
                 }
                 finally
                 {
                     dr.Close();
                 }
             }
             else
            {
                // On failure no reader was opened, so the status is returned at once with the
                // empty list.
                return strRtn;
            }
            return strRtn;
        }

    }
}
