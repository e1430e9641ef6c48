/*
 * Stores and reads TB_SHANGDIAN rows through SQL Server stored procedures on the connection
 * SqlHelper.LocalSqlServer, implementing ITB_SHANGDIAN. Add, Update and Delete fill a fixed
 * parameter array by position and judge success by the affected-row count that RunProcedure
 * reports. The reads get back a DataSet whose first table is turned into model objects by the
 * private GetModel(DataRow) and GetList(DataSet) helpers. The paged GetList goes through
 * SqlHelper.PageList instead of a stored procedure. The class has no fields, so calls share no
 * state and can come in any order.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using DBUtility;
using IDAL.TaoBao;
using Model.TaoBao;
namespace SQLServerDAL.TaoBao
{
	/// <summary>
	/// 数据访问类:TB_SHANGDIAN
	/// </summary>
	public class TB_SHANGDIAN:ITB_SHANGDIAN
	{
		public TB_SHANGDIAN()
		{}
		#region  BasicMethod
		#region ITB_SHANGDIAN 成员

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.TaoBao.TB_SHANGDIAN model)
		{
			int rowsAffected;
			// The eleven parameters are later filled by index, so their order here is what ties
			// each model property to its procedure parameter; inserting or reordering one means
			// shifting every index below.
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int),
					new SqlParameter("@PID", SqlDbType.Int),
					new SqlParameter("@TN_ID", SqlDbType.Int),
					new SqlParameter("@KH_ID", SqlDbType.Int),
					new SqlParameter("@TBZH", SqlDbType.VarChar,20),
					new SqlParameter("@TBNC", SqlDbType.VarChar,100),
					new SqlParameter("@PWD", SqlDbType.VarChar,50),
					new SqlParameter("@BZ", SqlDbType.VarChar,255),
					new SqlParameter("@DDLY", SqlDbType.VarChar,20),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255)};
			// @MID is output-only because the procedure supplies the new key, so any model.MID
			// value is ignored on insert.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.PID;
			parameters[2].Value = model.TN_ID;
			parameters[3].Value = model.KH_ID;
			// Null strings are sent as DBNull.Value so the column is stored as SQL NULL; an empty
			// string is sent as an empty string, not as NULL.
			if (model.TBZH != null)
				parameters[4].Value = model.TBZH;
			else
				parameters[4].Value = DBNull.Value;			
			if (model.TBNC != null)
				parameters[5].Value = model.TBNC;
			else
				parameters[5].Value = DBNull.Value;			
			if (model.PWD != null)
				parameters[6].Value = model.PWD;
			else
				parameters[6].Value = DBNull.Value;			
			if (model.BZ != null)
				parameters[7].Value = model.BZ;
			else
				parameters[7].Value = DBNull.Value;			
			if (model.DDLY != null)
				parameters[8].Value = model.DDLY;
			else
				parameters[8].Value = DBNull.Value;			
			if (model.field1 != null)
				parameters[9].Value = model.field1;
			else
				parameters[9].Value = DBNull.Value;			
			if (model.field2 != null)
				parameters[10].Value = model.field2;
			else
				parameters[10].Value = DBNull.Value;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_SHANGDIAN_ADD", parameters, out rowsAffected);
			// The new key is read only when at least one row was affected; otherwise 0 is returned
			// to signal that nothing was inserted.
			if (rowsAffected > 0)
				return (int)parameters[0].Value;
			else
			return 0;		
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.TaoBao.TB_SHANGDIAN model)
		{
			int rowsAffected;
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int),
					new SqlParameter("@PID", SqlDbType.Int),
					new SqlParameter("@TN_ID", SqlDbType.Int),
					new SqlParameter("@KH_ID", SqlDbType.Int),
					new SqlParameter("@TBZH", SqlDbType.VarChar,20),
					new SqlParameter("@TBNC", SqlDbType.VarChar,100),
					new SqlParameter("@PWD", SqlDbType.VarChar,50),
					new SqlParameter("@BZ", SqlDbType.VarChar,255),
					new SqlParameter("@DDLY", SqlDbType.VarChar,20),
					new SqlParameter("@field1", SqlDbType.VarChar,255),
					new SqlParameter("@field2", SqlDbType.VarChar,255)};
			// Unlike in Add, @MID is an input here and selects the row to change; the rest of the
			// binding matches Add index for index.
			parameters[0].Value = model.MID;
			parameters[1].Value = model.PID;
			parameters[2].Value = model.TN_ID;
			parameters[3].Value = model.KH_ID;
			if (model.TBZH != null)
				parameters[4].Value = model.TBZH;
			else
				parameters[4].Value = DBNull.Value;			
			if (model.TBNC != null)
				parameters[5].Value = model.TBNC;
			else
				parameters[5].Value = DBNull.Value;			
			if (model.PWD != null)
				parameters[6].Value = model.PWD;
			else
				parameters[6].Value = DBNull.Value;			
			if (model.BZ != null)
				parameters[7].Value = model.BZ;
			else
				parameters[7].Value = DBNull.Value;			
			if (model.DDLY != null)
				parameters[8].Value = model.DDLY;
			else
				parameters[8].Value = DBNull.Value;			
			if (model.field1 != null)
				parameters[9].Value = model.field1;
			else
				parameters[9].Value = DBNull.Value;			
			if (model.field2 != null)
				parameters[10].Value = model.field2;
			else
				parameters[10].Value = DBNull.Value;
			// Returns true when the procedure reports at least one affected row, so a MID that
			// matches nothing yields false.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_SHANGDIAN_Update", parameters, out rowsAffected);
			return rowsAffected>0;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int MID)
		{
			int rowsAffected;
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;
			// The result is true only when the procedure reports a deleted row; an unknown MID
			// gives false.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_SHANGDIAN_Delete", parameters, out rowsAffected);
			return rowsAffected > 0;
		}
		/// <summary>
		/// 返回表中最大ID
		/// </summary>
		/// <returns></returns>
		public int GetMaxId()
		{
			int rowsAffected;
			SqlParameter[] parameters = new SqlParameter[] { };
			// The procedure takes no parameters, and the value returned by RunProcedure is cast
			// straight to int and handed back.
			return (int)SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_SHANGDIAN_GetMaxId", parameters, out rowsAffected);
			
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int MID)
		{
			int rowsAffected;
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;
			// The record counts as present only when the procedure's returned value is exactly 1.
			return (int)SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_SHANGDIAN_Exists", parameters, out rowsAffected) == 1;
		}

		public Model.TaoBao.TB_SHANGDIAN GetModel(int MID)
		{			
			SqlParameter[] parameters = {
					new SqlParameter("@MID", SqlDbType.Int)			};
			parameters[0].Value = MID;

			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_SHANGDIAN_GetModel", parameters, "ds");
			// Only the first row of the first table is mapped; with no rows the method returns
			// null rather than an empty model.
			if (ds.Tables[0].Rows.Count > 0)
			{
				DataRow r = ds.Tables[0].Rows[0];
				return GetModel(r);
			}
			else
			{
				return null;
			}
		}
		public IList<Model.TaoBao.TB_SHANGDIAN> GetList()
		{			
			SqlParameter[] parameters = new SqlParameter[] {};
			// Every row the procedure returns is mapped, through the same helper that the paged
			// overload uses.
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_TB_SHANGDIAN_GetList", parameters, "ds");
			return GetList(ds);
		}

		public IList<Model.TaoBao.TB_SHANGDIAN> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			string tbName;
			// The table name and the key column "MID" are fixed here; pageCount and count come
			// back to the caller, while the table name returned through tbName is discarded.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[TB_SHANGDIAN]", null, pageSize, pageIndex, fldSort, sort, strCondition, "MID", false, out pageCount, out count, out tbName);
			return GetList(ds);
		}
		/// <summary>
		/// Every column named below must be in the row, so a procedure or page query that leaves
		/// one out makes the DataRow indexer throw.
		/// </summary>
		private Model.TaoBao.TB_SHANGDIAN GetModel(DataRow r)
		{
			Model.TaoBao.TB_SHANGDIAN model = new Model.TaoBao.TB_SHANGDIAN();
			model.MID = SqlHelper.GetInt(r["MID"]);
			model.PID = SqlHelper.GetInt(r["PID"]);
			model.TN_ID = SqlHelper.GetInt(r["TN_ID"]);
			model.KH_ID = SqlHelper.GetInt(r["KH_ID"]);
			model.TBZH = SqlHelper.GetString(r["TBZH"]);
			model.TBNC = SqlHelper.GetString(r["TBNC"]);
			model.PWD = SqlHelper.GetString(r["PWD"]);
			model.BZ = SqlHelper.GetString(r["BZ"]);
			model.DDLY = SqlHelper.GetString(r["DDLY"]);
			model.field1 = SqlHelper.GetString(r["field1"]);
			model.field2 = SqlHelper.GetString(r["field2"]);

			return model;
		}

		private IList<Model.TaoBao.TB_SHANGDIAN> GetList(DataSet ds)
		{
			List<Model.TaoBao.TB_SHANGDIAN> list = new List<Model.TaoBao.TB_SHANGDIAN>();
			// Only the first table is read; an empty table gives an empty list, never null.
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				list.Add(GetModel(r));
			}
			return list;
		}
		#endregion
		#endregion  BasicMethod

	}
}
