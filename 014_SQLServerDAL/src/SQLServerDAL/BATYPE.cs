/*
 * Maps rows of the BATYPE table to and from Model.BATYPE objects through stored procedures that
 * SqlHelper runs on SqlHelper.LocalSqlServer. The write methods build a fixed SqlParameter array
 * and send null optional strings as DBNull. They judge success from the integer that RunProcedure
 * hands back through its out argument. The read methods fill a DataSet and pass each row of its
 * first table to the private GetModel(DataRow), either directly or through the private
 * GetList(DataSet). The class holds no fields, so its methods keep no state between calls and can
 * be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility; //Please add references
using System.Collections;
using Model;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:BATYPE
	/// </summary>
	public class BATYPE:IDAL.IBATYPE
	{
		public BATYPE()
		{}
		#region  BasicMethod

		/// <summary>
		/// Inserts one row via sp_BATYPE_ADD and returns the model's BAT_CODE when the reported
		/// count is positive, otherwise null. BAT_DEFAULT and BAT_STOP are not sent here; only
		/// Update passes them.
		/// </summary>
		public string Add(Model.BATYPE model)
		{
			int resint;
			// The assignments below address these slots by index, so adding or reordering a
			// parameter means shifting every index after it.
			SqlParameter[] parameters = {
					new SqlParameter("@BAT_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@BAT_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@BAT_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@BAT_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@BAT_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.BAT_CODE;
			parameters[1].Value = model.BAT_NAME;
			// A null optional string is sent as DBNull.Value so the procedure receives SQL NULL;
			// BAT_CODE and BAT_NAME are passed as they are.
			if (model.BAT_NOTE != null)
				parameters[2].Value = model.BAT_NOTE;
			else
				parameters[2].Value = DBNull.Value;
			if (model.BAT_FIELD1 != null)
				parameters[3].Value = model.BAT_FIELD1;
			else
				parameters[3].Value = DBNull.Value;
			if (model.BAT_FIELD2 != null)
				parameters[4].Value = model.BAT_FIELD2;
			else
				parameters[4].Value = DBNull.Value;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_BATYPE_ADD", parameters, out resint);
			// For example, resint 1 gives back the code, while 0 or a negative value gives null.
			if (resint > 0)
				return model.BAT_CODE;
			else
				return null;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.BATYPE model)
		{
			// Sends all seven columns, including BAT_DEFAULT and BAT_STOP as SmallInt, and returns
			// true only when sp_BATYPE_Update reports a count above zero.
			int resint;
			SqlParameter[] parameters = {
					new SqlParameter("@BAT_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@BAT_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@BAT_DEFAULT", SqlDbType.SmallInt),
					new SqlParameter("@BAT_STOP", SqlDbType.SmallInt),
					new SqlParameter("@BAT_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@BAT_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@BAT_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.BAT_CODE;
			parameters[1].Value = model.BAT_NAME;
			parameters[2].Value = model.BAT_DEFAULT;
			parameters[3].Value = model.BAT_STOP;
			if (model.BAT_NOTE != null)
				parameters[4].Value = model.BAT_NOTE;
			else
				parameters[4].Value = DBNull.Value;
			if (model.BAT_FIELD1 != null)
				parameters[5].Value = model.BAT_FIELD1;
			else
				parameters[5].Value = DBNull.Value;
			if (model.BAT_FIELD2 != null)
				parameters[6].Value = model.BAT_FIELD2;
			else
				parameters[6].Value = DBNull.Value;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_BATYPE_Update", parameters, out resint);
			return resint > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string BAT_CODE)
		{
			int resint;
			SqlParameter[] parameters = {
					new SqlParameter("@BAT_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = BAT_CODE;

			// Returns true only when sp_BATYPE_Delete reports a count above zero.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_BATYPE_Delete", parameters, out resint);
			return resint > 0;
		}
		public bool Exists(string BAT_CODE)
		{
			int resint;
			SqlParameter[] parameters = {
					new SqlParameter("@BAT_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = BAT_CODE;

			// Unlike the other methods, this tests RunProcedure's return value rather than resint.
			// Only exactly 1 counts as existing, so 0, 2 or any other value gives false.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_BATYPE_Exists", parameters, out resint) == 1;
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.BATYPE GetModel(string BAT_CODE)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@BAT_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = BAT_CODE;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_BATYPE_GetModel", parameters, "ds");
			// Only the first row of the first table is used, and an empty result gives null.
			if ( ds.Tables[0].Rows.Count > 0)
			{
				DataRow dr = ds.Tables[0].Rows[0];
				
				return GetModel(dr);
			}
			else
			{
				return null;
			}
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.BATYPE> GetList()
		{
			// No arguments are supplied, and every row the procedure returns becomes one model.
			SqlParameter[] parameters = new SqlParameter[0];
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_BATYPE_GetList", parameters, "ds");
			return GetList(ds);
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public IList<Model.BATYPE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			string countInfo;
            // Paging is left to SqlHelper.PageList on [BATYPE] with a null field argument.
            // pageCount and count come back through its out arguments, and the rows it returns are
            // mapped by GetList(DataSet).
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[BATYPE]", null, pageSize, pageIndex, fldSort, sort, strCondition, "BAT_CODE", false, out pageCount, out count, out countInfo);
			return GetList(ds);
		}

		#endregion  BasicMethod
		#region  ExtensionMethod
		private Model.BATYPE GetModel(DataRow r)
		{
			 // Every column is read through SqlHelper.GetString or GetInt, so each name here must
			 // appear in any result set passed in; a missing column makes the DataRow indexer
			 // throw.
			 Model.BATYPE model=new Model.BATYPE();
			  model.BAT_CODE= SqlHelper.GetString(r["BAT_CODE"]);
 model.BAT_NAME= SqlHelper.GetString(r["BAT_NAME"]);
 model.BAT_DEFAULT= SqlHelper.GetInt(r["BAT_DEFAULT"]);
 model.BAT_STOP= SqlHelper.GetInt(r["BAT_STOP"]);
 model.BAT_NOTE= SqlHelper.GetString(r["BAT_NOTE"]);
 model.BAT_FIELD1= SqlHelper.GetString(r["BAT_FIELD1"]);
 model.BAT_FIELD2= SqlHelper.GetString(r["BAT_FIELD2"]);
			
			return model;
		}

		private IList<Model.BATYPE> GetList(DataSet ds)
		{
			// Keeps the row order, and a first table with no rows gives an empty list, never null.
			List<Model.BATYPE> list = new List<Model.BATYPE>();
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				list.Add(GetModel(r));
			}
			return list;
		}
		#endregion  ExtensionMethod
	}
}
