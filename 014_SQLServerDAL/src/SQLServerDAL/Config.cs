/*
 * Returns SqlHelper.LocalSqlServer as B2CDBCONNSTR; GROUP1, GUIGE1 and OPERATION pass this value
 * to SqlHelper.
 */
using DBUtility;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据库连接配置
	/// </summary>
	public class Config
	{
		public static string B2CDBCONNSTR
		{
			get { return SqlHelper.LocalSqlServer; }
		}
	}
}
