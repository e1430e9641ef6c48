/*
 * Fetches a user's points records by running the GetIntergalAccount procedure through
 * SqlManager.MySqlHelper. Text arguments are quote-escaped and quoted, type goes in unquoted, and
 * the rows return through the out DataSet.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SiteCommon;

namespace SQLServerDAL.ReportDA
{
	public class IntergalAccount
	{
		public IntergalAccount()
		{}
		/// <summary>
		/// 根据用户代码、类型（加、减、全部）获取用户积分
		/// </summary>
		public string  GetIntergalAccount(string usercode,int type,string start,string end,out System.Data.DataSet ds)
		{

			SqlHelper myQuery = SqlManager.MySqlHelper;
			String strsql = @"exec GetIntergalAccount '{0}',{1},'{2}','{3}'";
			return myQuery.ExecDatasetSql(string.Format(strsql, Escape(usercode), type, Escape(start), Escape(end)), out ds);


		}

		private static string Escape(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
