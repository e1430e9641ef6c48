/*
 * Stores and reads Model.TaoBao.TB_XSJRD records in SQL Server through stored procedures, run by
 * SqlHelper on the LocalSqlServer connection. Add and Update fill the same 36-parameter array in
 * the same order, sending null strings and DateTime.MinValue dates as DBNull. Delete, Exists and
 * the keyed GetModel each pass a single @MID value. Every read lands in a DataSet, and the private
 * GetList(DataSet) turns each row of its first table into a model through the private
 * GetModel(DataRow). The class has no fields, so no state carries over from one call to the next.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using IDAL.TaoBao;
using Model.TaoBao;
using DBUtility;
namespace SQLServerDAL.TaoBao
{
	/// <summary>
	/// TB_XSJRD
	/// </summary>
	public class TB_XSJRD:ITB_XSJRD
	{
		/// <summary>
		/// The instance holds no state, so one object can serve any number of calls.
		/// </summary>
		public TB_XSJRD()
		{}
		#region BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.TaoBao.TB_XSJRD model)
		{
			// Receives the row count that RunProcedure reports, and the return value depends only
			// on that count.
			int rows;
			// Each index used below depends on this order, and each name must match a parameter
			// that sp_TB_XSJRD_ADD declares, so inserting or removing an entry shifts every later
			// index. The Decimal entries have no precision or scale set here.
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int),
					new SqlParameter("@PID", SqlDbType.Int),
					new SqlParameter("@TN_ID", SqlDbType.Int),
					new SqlParameter("@LSH", SqlDbType.Int),
					new SqlParameter("@DJBH", SqlDbType.VarChar,20),
					new SqlParameter("@RQ", SqlDbType.DateTime),
					new SqlParameter("@TB_NO", SqlDbType.VarChar,20),
					new SqlParameter("@YDJH", SqlDbType.VarChar,20),
					new SqlParameter("@TD_ID", SqlDbType.Int),
					new SqlParameter("@DY_ID", SqlDbType.Int),
					new SqlParameter("@DYDM", SqlDbType.VarChar,50),
					new SqlParameter("@DYMC", SqlDbType.VarChar,50),
					new SqlParameter("@MJ", SqlDbType.VarChar,50),
					new SqlParameter("@SL", SqlDbType.Int),
					new SqlParameter("@SL_1", SqlDbType.Int),
					new SqlParameter("@SL_2", SqlDbType.Int),
					new SqlParameter("@SL_3", SqlDbType.Int),
					new SqlParameter("@JE", SqlDbType.Decimal),
					new SqlParameter("@JE_1", SqlDbType.Decimal),
					new SqlParameter("@JE_2", SqlDbType.Decimal),
					new SqlParameter("@JE_3", SqlDbType.Decimal),
					new SqlParameter("@JE_4", SqlDbType.Decimal),
					new SqlParameter("@ZDR", SqlDbType.VarChar,20),
					new SqlParameter("@ZDRQ", SqlDbType.DateTime),
					new SqlParameter("@FH", SqlDbType.Int),
					new SqlParameter("@FHR", SqlDbType.VarChar,20),
					new SqlParameter("@FHRQ", SqlDbType.DateTime),
					new SqlParameter("@ZF", SqlDbType.Int),
					new SqlParameter("@ZFR", SqlDbType.VarChar,20),
					new SqlParameter("@ZFRQ", SqlDbType.DateTime),
					new SqlParameter("@YS", SqlDbType.Int),
					new SqlParameter("@YSR", SqlDbType.VarChar,20),
					new SqlParameter("@YSRQ", SqlDbType.DateTime),
					new SqlParameter("@BZ", SqlDbType.VarChar,255),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255)};
			// The procedure writes the new key into @MID. After the call, parameters[0].Value
			// holds that key, not the model.MID assigned just below.
			parameters[0].Direction = ParameterDirection.Output;
			
				// Int and decimal fields are sent as they are, so a 0 is stored as 0 and not as
				// NULL. Only strings and dates have a marker for a missing value.
				parameters[0].Value = model.MID;
				parameters[1].Value = model.PID;
				parameters[2].Value = model.TN_ID;
				parameters[3].Value = model.LSH;
			// A null string becomes DBNull, so the column gets NULL, while an empty string "" is
			// still sent as an empty value.
			if (model.DJBH != null)
				parameters[4].Value = model.DJBH;
			else
				parameters[4].Value = DBNull.Value;
			// DateTime.MinValue stands for no date and goes out as NULL. It also lies below the
			// lowest date that the SQL Server datetime type holds, 1753-01-01, so sending it as is
			// would fail.
			if (model.RQ != DateTime.MinValue)
				parameters[5].Value = model.RQ;
			else
				parameters[5].Value = DBNull.Value;
			if (model.TB_NO != null)
				parameters[6].Value = model.TB_NO;
			else
				parameters[6].Value = DBNull.Value;
			if (model.YDJH != null)
				parameters[7].Value = model.YDJH;
			else
				parameters[7].Value = DBNull.Value;
				parameters[8].Value = model.TD_ID;
				parameters[9].Value = model.DY_ID;
			if (model.DYDM != null)
				parameters[10].Value = model.DYDM;
			else
				parameters[10].Value = DBNull.Value;
			if (model.DYMC != null)
				parameters[11].Value = model.DYMC;
			else
				parameters[11].Value = DBNull.Value;
			if (model.MJ != null)
				parameters[12].Value = model.MJ;
			else
				parameters[12].Value = DBNull.Value;
				parameters[13].Value = model.SL;
				parameters[14].Value = model.SL_1;
				parameters[15].Value = model.SL_2;
				parameters[16].Value = model.SL_3;
				parameters[17].Value = model.JE;
				parameters[18].Value = model.JE_1;
				parameters[19].Value = model.JE_2;
				parameters[20].Value = model.JE_3;
				parameters[21].Value = model.JE_4;
			if (model.ZDR != null)
				parameters[22].Value = model.ZDR;
			else
				parameters[22].Value = DBNull.Value;
			// The same MinValue-to-NULL rule covers each of the four stamp dates ZDRQ, FHRQ, ZFRQ
			// and YSRQ.
			if (model.ZDRQ != DateTime.MinValue)
				parameters[23].Value = model.ZDRQ;
			else
				parameters[23].Value = DBNull.Value;
				parameters[24].Value = model.FH;
			if (model.FHR != null)
				parameters[25].Value = model.FHR;
			else
				parameters[25].Value = DBNull.Value;
			if (model.FHRQ != DateTime.MinValue)
				parameters[26].Value = model.FHRQ;
			else
				parameters[26].Value = DBNull.Value;
				parameters[27].Value = model.ZF;
			if (model.ZFR != null)
				parameters[28].Value = model.ZFR;
			else
				parameters[28].Value = DBNull.Value;
			if (model.ZFRQ != DateTime.MinValue)
				parameters[29].Value = model.ZFRQ;
			else
				parameters[29].Value = DBNull.Value;
				parameters[30].Value = model.YS;
			if (model.YSR != null)
				parameters[31].Value = model.YSR;
			else
				parameters[31].Value = DBNull.Value;
			if (model.YSRQ != DateTime.MinValue)
				parameters[32].Value = model.YSRQ;
			else
				parameters[32].Value = DBNull.Value;
			if (model.BZ != null)
				parameters[33].Value = model.BZ;
			else
				parameters[33].Value = DBNull.Value;
			if (model.field1 != null)
				parameters[34].Value = model.field1;
			else
				parameters[34].Value = DBNull.Value;
			if (model.field2 != null)
				parameters[35].Value = model.field2;
			else
				parameters[35].Value = DBNull.Value;
				
			// Runs the insert procedure. The count in rows decides whether the output key is read.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_ADD", parameters,out rows);
			// When the procedure reports rows, it must also assign @MID, because the unboxing cast
			// to int fails on DBNull.
			if (rows > 0)
			{
				return (int)parameters[0].Value;
			}
			else
			{
				// A result of 0 means no row was reported inserted, so callers must not treat 0 as
				// a key.
				return 0;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.TaoBao.TB_XSJRD model)
		{
			int rows;
			// Holds the same 36 parameters as Add in the same order, but @MID stays an input here
			// and selects the row for sp_TB_XSJRD_Update.
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int),
					new SqlParameter("@PID", SqlDbType.Int),
					new SqlParameter("@TN_ID", SqlDbType.Int),
					new SqlParameter("@LSH", SqlDbType.Int),
					new SqlParameter("@DJBH", SqlDbType.VarChar,20),
					new SqlParameter("@RQ", SqlDbType.DateTime),
					new SqlParameter("@TB_NO", SqlDbType.VarChar,20),
					new SqlParameter("@YDJH", SqlDbType.VarChar,20),
					new SqlParameter("@TD_ID", SqlDbType.Int),
					new SqlParameter("@DY_ID", SqlDbType.Int),
					new SqlParameter("@DYDM", SqlDbType.VarChar,50),
					new SqlParameter("@DYMC", SqlDbType.VarChar,50),
					new SqlParameter("@MJ", SqlDbType.VarChar,50),
					new SqlParameter("@SL", SqlDbType.Int),
					new SqlParameter("@SL_1", SqlDbType.Int),
					new SqlParameter("@SL_2", SqlDbType.Int),
					new SqlParameter("@SL_3", SqlDbType.Int),
					new SqlParameter("@JE", SqlDbType.Decimal),
					new SqlParameter("@JE_1", SqlDbType.Decimal),
					new SqlParameter("@JE_2", SqlDbType.Decimal),
					new SqlParameter("@JE_3", SqlDbType.Decimal),
					new SqlParameter("@JE_4", SqlDbType.Decimal),
					new SqlParameter("@ZDR", SqlDbType.VarChar,20),
					new SqlParameter("@ZDRQ", SqlDbType.DateTime),
					new SqlParameter("@FH", SqlDbType.Int),
					new SqlParameter("@FHR", SqlDbType.VarChar,20),
					new SqlParameter("@FHRQ", SqlDbType.DateTime),
					new SqlParameter("@ZF", SqlDbType.Int),
					new SqlParameter("@ZFR", SqlDbType.VarChar,20),
					new SqlParameter("@ZFRQ", SqlDbType.DateTime),
					new SqlParameter("@YS", SqlDbType.Int),
					new SqlParameter("@YSR", SqlDbType.VarChar,20),
					new SqlParameter("@YSRQ", SqlDbType.DateTime),
					new SqlParameter("@BZ", SqlDbType.VarChar,255),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255)};
			
				// The caller must set model.MID to the key of an existing row, because it is sent
				// as input, not read back.
				parameters[0].Value = model.MID;
				parameters[1].Value = model.PID;
				parameters[2].Value = model.TN_ID;
				parameters[3].Value = model.LSH;
			if (model.DJBH != null)
				parameters[4].Value = model.DJBH;
			else
				parameters[4].Value = DBNull.Value;
			if (model.RQ != DateTime.MinValue)
				parameters[5].Value = model.RQ;
			else
				parameters[5].Value = DBNull.Value;
			if (model.TB_NO != null)
				parameters[6].Value = model.TB_NO;
			else
				parameters[6].Value = DBNull.Value;
			if (model.YDJH != null)
				parameters[7].Value = model.YDJH;
			else
				parameters[7].Value = DBNull.Value;
				parameters[8].Value = model.TD_ID;
				parameters[9].Value = model.DY_ID;
			if (model.DYDM != null)
				parameters[10].Value = model.DYDM;
			else
				parameters[10].Value = DBNull.Value;
			if (model.DYMC != null)
				parameters[11].Value = model.DYMC;
			else
				parameters[11].Value = DBNull.Value;
			if (model.MJ != null)
				parameters[12].Value = model.MJ;
			else
				parameters[12].Value = DBNull.Value;
				parameters[13].Value = model.SL;
				parameters[14].Value = model.SL_1;
				parameters[15].Value = model.SL_2;
				parameters[16].Value = model.SL_3;
				parameters[17].Value = model.JE;
				parameters[18].Value = model.JE_1;
				parameters[19].Value = model.JE_2;
				parameters[20].Value = model.JE_3;
				parameters[21].Value = model.JE_4;
			if (model.ZDR != null)
				parameters[22].Value = model.ZDR;
			else
				parameters[22].Value = DBNull.Value;
			// Dates follow the same rule as in Add, so an update with a MinValue date writes NULL
			// into that column.
			if (model.ZDRQ != DateTime.MinValue)
				parameters[23].Value = model.ZDRQ;
			else
				parameters[23].Value = DBNull.Value;
				parameters[24].Value = model.FH;
			if (model.FHR != null)
				parameters[25].Value = model.FHR;
			else
				parameters[25].Value = DBNull.Value;
			if (model.FHRQ != DateTime.MinValue)
				parameters[26].Value = model.FHRQ;
			else
				parameters[26].Value = DBNull.Value;
				parameters[27].Value = model.ZF;
			if (model.ZFR != null)
				parameters[28].Value = model.ZFR;
			else
				parameters[28].Value = DBNull.Value;
			if (model.ZFRQ != DateTime.MinValue)
				parameters[29].Value = model.ZFRQ;
			else
				parameters[29].Value = DBNull.Value;
				parameters[30].Value = model.YS;
			if (model.YSR != null)
				parameters[31].Value = model.YSR;
			else
				parameters[31].Value = DBNull.Value;
			if (model.YSRQ != DateTime.MinValue)
				parameters[32].Value = model.YSRQ;
			else
				parameters[32].Value = DBNull.Value;
			if (model.BZ != null)
				parameters[33].Value = model.BZ;
			else
				parameters[33].Value = DBNull.Value;
			if (model.field1 != null)
				parameters[34].Value = model.field1;
			else
				parameters[34].Value = DBNull.Value;
			if (model.field2 != null)
				parameters[35].Value = model.field2;
			else
				parameters[35].Value = DBNull.Value;
			
			// Every column is sent, so fields left at their defaults on the model overwrite stored
			// values with 0 or NULL.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_Update", parameters,out rows);
			// Returns true for any positive count and false when the procedure reports 0 rows, for
			// example when no row has that MID.
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int MID)
		{
			
			int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			// The only input is the key, and the whole row matched by it is the target.
			parameters[0].Value = MID;
			
			// The success test uses only the reported row count, as in Update.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_Delete", parameters,out rows);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			
			// An empty array passes no arguments to the procedure.
			SqlParameter[] parameters = {
			};

			int rows;
			// The return value of RunProcedure itself is handed back as the id, and rows is
			// ignored.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_GetMaxId", parameters,out rows);
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int MID)
		{
			int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			// The key is the only input, as in Delete.
			parameters[0].Value = MID;

			// Gives true only when RunProcedure returns exactly 1. Any other result, for example 0
			// or 2, gives false.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_Exists", parameters,out rows)==1;
		}

		#endregion  BasicMethod
		#region ExtensionMethod

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.TaoBao.TB_XSJRD GetModel(int MID)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;

			// Only the first table and its first row are used. Any further rows for the same MID
			// are ignored.
			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_GetModel", parameters,"ds");
			// When no row is found, the method returns null instead of throwing, so callers must
			// check for null.
			if(ds.Tables[0].Rows.Count>0)
			{
				DataRow dr=ds.Tables[0].Rows[0];
				return GetModel(dr);
			}
			else
			{
				// Null here is the only signal that no record exists for this MID.
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.TaoBao.TB_XSJRD> GetList()
		{
			SqlParameter[] parameters = {
			};

			// Loads every record the procedure returns, with no paging.
			DataSet ds=SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_TB_XSJRD_GetList", parameters,"ds");
			// The same row-to-model mapping as the paged overload is used, so both lists hold the
			// same kind of objects.
			return GetList(ds);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IList<Model.TaoBao.TB_XSJRD> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			// Receives the error text from PageList. Nothing reads it, so only the DataSet,
			// pageCount and count reach the caller.
			string strError;
			// Paging runs against the [TB_XSJRD] table with "MID" passed as the key column.
			// pageSize, pageIndex, the sort field and direction, and the condition text pass
			// through unchanged.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer,"[TB_XSJRD]", null, pageSize, pageIndex, fldSort, sort, strCondition, "MID", false,out pageCount,out count,out strError);
			
			// Requires PageList to return a DataSet with at least one table, because
			// GetList(DataSet) reads ds.Tables[0].
			return GetList(ds);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		private Model.TaoBao.TB_XSJRD GetModel(DataRow r)
		{
			// Each column name below must exist in the row, or the DataRow indexer throws
			// ArgumentException. Rows from every procedure that feeds this method therefore need
			// all 36 columns.
			Model.TaoBao.TB_XSJRD model=new Model.TaoBao.TB_XSJRD();
     		// SqlHelper.GetInt, GetString, GetDateTime and GetDecimal do the type conversion, so
     		// handling of NULL cells is decided in SqlHelper.
     		model.MID = SqlHelper.GetInt(r["MID"]);
     		model.PID = SqlHelper.GetInt(r["PID"]);
     		model.TN_ID = SqlHelper.GetInt(r["TN_ID"]);
     		model.LSH = SqlHelper.GetInt(r["LSH"]);
			model.DJBH = SqlHelper.GetString(r["DJBH"]);
     		model.RQ = SqlHelper.GetDateTime(r["RQ"]);
			model.TB_NO = SqlHelper.GetString(r["TB_NO"]);
			model.YDJH = SqlHelper.GetString(r["YDJH"]);
     		model.TD_ID = SqlHelper.GetInt(r["TD_ID"]);
     		model.DY_ID = SqlHelper.GetInt(r["DY_ID"]);
			model.DYDM = SqlHelper.GetString(r["DYDM"]);
			model.DYMC = SqlHelper.GetString(r["DYMC"]);
			model.MJ = SqlHelper.GetString(r["MJ"]);
     		model.SL = SqlHelper.GetInt(r["SL"]);
     		model.SL_1 = SqlHelper.GetInt(r["SL_1"]);
     		model.SL_2 = SqlHelper.GetInt(r["SL_2"]);
     		model.SL_3 = SqlHelper.GetInt(r["SL_3"]);
     		model.JE = SqlHelper.GetDecimal(r["JE"]);
     		model.JE_1 = SqlHelper.GetDecimal(r["JE_1"]);
     		model.JE_2 = SqlHelper.GetDecimal(r["JE_2"]);
     		model.JE_3 = SqlHelper.GetDecimal(r["JE_3"]);
     		model.JE_4 = SqlHelper.GetDecimal(r["JE_4"]);
			model.ZDR = SqlHelper.GetString(r["ZDR"]);
     		model.ZDRQ = SqlHelper.GetDateTime(r["ZDRQ"]);
     		model.FH = SqlHelper.GetInt(r["FH"]);
			model.FHR = SqlHelper.GetString(r["FHR"]);
     		model.FHRQ = SqlHelper.GetDateTime(r["FHRQ"]);
     		model.ZF = SqlHelper.GetInt(r["ZF"]);
			model.ZFR = SqlHelper.GetString(r["ZFR"]);
     		model.ZFRQ = SqlHelper.GetDateTime(r["ZFRQ"]);
     		model.YS = SqlHelper.GetInt(r["YS"]);
			model.YSR = SqlHelper.GetString(r["YSR"]);
     		model.YSRQ = SqlHelper.GetDateTime(r["YSRQ"]);
			model.BZ = SqlHelper.GetString(r["BZ"]);
			model.field1 = SqlHelper.GetString(r["field1"]);
			model.field2 = SqlHelper.GetString(r["field2"]);
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		private IList<Model.TaoBao.TB_XSJRD> GetList(DataSet ds)
		{
				// Adds one model per row, in the order the rows appear. An empty first table gives
				// an empty list, not null.
				List<Model.TaoBao.TB_XSJRD> list=new List<Model.TaoBao.TB_XSJRD>();
				foreach(DataRow dr in ds.Tables[0].Rows)
				{
					// Each row goes through the same private GetModel(DataRow) that the keyed
					// lookup uses.
					list.Add(GetModel(dr));
				}
				return list;
		}

		#endregion  ExtensionMethod
	}
}
