/*
 * Checks for and fetches a customer's orders that qualify for sending points (JF) up to a cut-off
 * time. JudgyJFfengcheng assembles a count query as text and returns whether any row matches.
 * GetOrderForSendJF hands the same customer and time to the GetOrderForSendJF stored procedure as
 * typed parameters and returns the resulting DataSet.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using IDAL;
using DBUtility;
namespace SQLServerDAL
{
    public class Cylatec_OrderDA
    {
        /// <summary>
        /// 从ORDERDOC表中扫描符合发生加积分的记录
        /// </summary>
        public bool JudgyJFfengcheng(string username,DateTime time)
        {
            StringBuilder strSql = new StringBuilder();
            // A row counts only if ORDER_CLEAR is 1, ORDER_DELETE is 0, ORDER_SendJF is 0 or NULL,
            // and BYZD9 holds more than one character.
            strSql.Append("select  Count(1) from [ORDERDOC] where  ORDERDOC.ORDER_CLEAR=1 AND ORDERDOC.[BYZD9] IS NOT NULL AND LEN(ORDERDOC.[BYZD9])>1 AND ORDERDOC.ORDER_DELETE=0 and (ORDER_SendJF=0 or ORDER_SendJF is null)");
            strSql.Append("  AND [ORDERDOC].[ORDER_CUSTOMERCODE]='");
            // Single quotes are doubled so the name stays inside the SQL literal, e.g. a'b becomes
            // a''b. A null name appends nothing, so the query compares against ''.
            strSql.Append(username == null ? null : username.Replace("'", "''"));
            strSql.Append("' AND [ORDERDOC].[BYZD9]<'");
            // The DateTime is turned into text with its ToString under the current culture, and
            // that text is what SQL Server compares BYZD9 against.
            strSql.Append(time);
            strSql.Append("'");
           
            int table = SqlHelper.ExecuteCountSql(SqlHelper.LocalSqlServer, strSql.ToString());
            // True as soon as one matching order exists.
            return (table>0);
        }
        /// <summary>
        /// 获取符合相应的订单
        /// </summary>
        public DataSet GetOrderForSendJF(string username, DateTime time)
        {
            SqlParameter[] parameters = {
					DBUtility.SqlHelper.MakeInParam("@UserName",SqlDbType.VarChar, 50, username),
					DBUtility.SqlHelper.MakeInParam("@Datetime",SqlDbType.DateTime, 8, time),
					};
            // Unlike the count above, both values go in as typed parameters, so the time keeps its
            // DateTime type.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "GetOrderForSendJF", parameters, "ds");
        }
    }
}
