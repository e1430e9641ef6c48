/*
 * Runs the KSXS_Statistics stored procedure with five varchar filters. Each empty argument becomes
 * DBNull, so the procedure sees SQL NULL rather than an empty string. kwdm becomes NULL only when
 * it equals "全部". The result comes from SqlHelper.RunProcedure on LocalSqlServer.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace SQLServerDAL.ReportDA
{
	/// <summary>
	/// 课时销售统计类
	/// </summary>
	public class KSXSStatistics
	{
		public KSXSStatistics()
		{}
		/// <summary>
		/// 获取课时销售统计
		/// </summary>
		/// <param name="start">开始时间</param>
		/// <param name="end">结束时间</param>
		/// <param name="orderfrom">订单来源</param>
		/// <param name="kwdm">课务代码</param>
		/// <param name="spdms">商品代码</param>
		/// <returns></returns>
		public DataSet GetKSXS(string start,string end,string orderfrom,string kwdm,string spdms)
		{
			SqlParameter[] parameters = {
											new SqlParameter("@START",SqlDbType.VarChar,400),
											new SqlParameter("@END",SqlDbType.VarChar,400),
											new SqlParameter("@ORDERFROM",SqlDbType.VarChar,20),
											new SqlParameter("@KWDM",SqlDbType.VarChar,20),
											new SqlParameter("@SPDMS",SqlDbType.VarChar,8000)
										};
			// Length is read directly, so start, end, orderfrom and spdms must not be null.
			if(start.Length>0)
				parameters[0].Value=start;
			else
				parameters[0].Value=System.DBNull.Value;
			if(end.Length>0)
				parameters[1].Value=end;
			else
				parameters[1].Value=System.DBNull.Value;
			if(orderfrom.Length>0)
				parameters[2].Value=orderfrom;
			else
				parameters[2].Value=System.DBNull.Value;
			// kwdm is tested for the literal "全部", not for length, so an empty kwdm is sent as ''
			// rather than NULL.
			if(kwdm=="全部")
				parameters[3].Value=System.DBNull.Value;
			else
				parameters[3].Value=kwdm;
			if(spdms.Length>0)
				parameters[4].Value=spdms;
			else
				parameters[4].Value=System.DBNull.Value;		
			
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"KSXS_Statistics",parameters,"KSXS");		
			
		}
	}
}
