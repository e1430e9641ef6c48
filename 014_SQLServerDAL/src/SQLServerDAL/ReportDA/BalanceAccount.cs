/*
 * Builds report queries over balance data. Each method takes SqlManager.MySqlHelper, formats one
 * SQL string (an exec of a stored procedure, or a select on BankRollDayToDayAccount) and returns
 * ExecDatasetSql's string result. The rows come back through the out DataSet. Text arguments pass
 * through Escape so they stay inside their quoted literals, while int arguments are formatted in
 * directly.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SiteCommon;

namespace SQLServerDAL.ReportDA
{
	public class BalanceAccount
	{
		public BalanceAccount()
		{}
		/// <summary>
		/// 获取平帐信息
		/// </summary>
		/// <param name="usercode">用户代码</param>
		/// <param name="order">全部（下单）或者以分享或赠送为线索的平帐信息 overorfirst</param>
		/// <param name="status">状态 0：全部 1：分享创建人 2：参与人 3：赠送创建人 4：被赠人</param>
		/// <param name="qishustart">开始期数</param>
		/// <param name="qishuend">结束期数</param>
		/// <param name="sharestart">分享策划书开始日期</param>
		/// <param name="shareend">分享策划书结束日期</param>
		/// <param name="givestart">赠送开始日期</param>
		/// <param name="giveend">赠送结束日期</param>
		/// <returns></returns>
		public string  GetBalanceAccount(string usercode,string order,int status,
			 string qishustart,string qishuend ,
			 string sharestart,string shareend,string givestart,string giveend ,
			out System.Data.DataSet ds)
		{

			SqlHelper myQuery = SqlManager.MySqlHelper;
			// The nine placeholders are all quoted, so the int status reaches the procedure as a
			// quoted literal like the text values.
			String strsql = @"exec GetBalanceAccount '{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}'";
			return myQuery.ExecDatasetSql(string.Format(strsql, Escape(usercode),Escape(order),status,Escape(qishustart), Escape(qishuend) , Escape(sharestart), Escape(shareend),Escape(givestart), Escape(giveend)), out ds);
		}
		public string  GetOrder(out System.Data.DataSet ds)
		{

			SqlHelper myQuery = SqlManager.MySqlHelper;
			// With no filter, every row of the table comes back, ordered by BDDA_BillID.
			String strsql = @"select * from BankRollDayToDayAccount order by BDDA_BillID ";
			return myQuery.ExecDatasetSql(strsql, out ds);
		}
		public string  GetOrder(string usercode,out System.Data.DataSet ds)
		{

			SqlHelper myQuery = SqlManager.MySqlHelper;
			// Same query as above, limited to one BDDA_USERCODE. A null usercode becomes an empty
			// literal.
			String strsql = @"select * from BankRollDayToDayAccount where BDDA_USERCODE='"+Escape(usercode)+@"' order by BDDA_BillID ";
			return myQuery.ExecDatasetSql(strsql, out ds);
		}

		public string  ShareBalanceAccount(string usercode,string startdate,string enddate,int sharestatus,int orderstatus,
			out System.Data.DataSet ds)
		{
			SqlHelper myQuery = SqlManager.MySqlHelper;
			// The last two placeholders are unquoted because sharestatus and orderstatus are ints,
			// e.g. 1 and 0 give "...,'x','y','z',1,0".
			String strsql = @"exec P_BalanceStatistics '{0}','{1}','{2}',{3},{4}";
			return myQuery.ExecDatasetSql(string.Format(strsql, Escape(usercode),Escape(startdate),Escape(enddate),sharestatus,orderstatus), out ds);
		}

		/// <summary>
		/// Doubles each single quote, e.g. a'b becomes a''b. Null stays null, and string.Format
		/// renders it as empty, so '' is sent.
		/// </summary>
		private static string Escape(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
