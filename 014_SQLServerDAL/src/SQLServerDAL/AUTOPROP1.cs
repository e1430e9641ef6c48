/*
 * Reads and writes AUTOPROP1 records through stored procedures run by SqlHelper on the
 * LocalSqlServer connection, converting between Model.AUTOPROP1 and database rows. Add, Update and
 * Delete build VarChar parameters from the model or key and judge success from the count the
 * helper hands back through its out argument. Every read ends in a DataSet whose first table is
 * handed to the private GetList(DataSet). That method maps each row with the private
 * GetModel(DataRow), which the single-record GetModel(string) also uses.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using DBUtility;//Please add references
using System.Collections;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:AUTOPROP1
	/// </summary>
	public class AUTOPROP1:IDAL.IAUTOPROP1
	{
		public AUTOPROP1()
		{}
		#region  BasicMethod

		#region 自动添加的SQL操作 string Add(Model.AUTOPROP1 model)
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.AUTOPROP1 model)
		{
			int n;
			// The index assignments below depend on this array order, so a new column must be
			// added both here and in the matching parameters[i] line.
			SqlParameter[] parameters = {
					new SqlParameter("@AP1_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@AP1_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@AP1_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@AP1_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@AP1_FIELD2", SqlDbType.VarChar,20)};
			// Code and name are sent as they are; only the optional fields below get a DBNull
			// substitute.
			parameters[0].Value = model.AP1_CODE;
			parameters[1].Value = model.AP1_NAME;
			// ADO.NET does not send a parameter whose Value is null, so each optional string is
			// replaced with DBNull.Value to pass SQL NULL instead.
			if (model.AP1_NOTE != null)
				parameters[2].Value = model.AP1_NOTE;
			else
				parameters[2].Value = DBNull.Value;
			if (model.AP1_FIELD1 != null)
				parameters[3].Value = model.AP1_FIELD1;
			else
				parameters[3].Value = DBNull.Value;
			if (model.AP1_FIELD2 != null)
				parameters[4].Value = model.AP1_FIELD2;
			else
				parameters[4].Value = DBNull.Value;

			// The helper reports a count through n, and only a value above zero is treated as
			// success.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_AUTOPROP1_ADD", parameters, out n);
			if (n > 0)
			{
				// The key returned is the one the caller put into the model, so a caller gets its
				// own code back on success and null on failure.
				return model.AP1_CODE;
			}
			else
			{
				return null;
			}
		}
		#endregion

		#region 自动添加的SQL操作 bool Update(Model.AUTOPROP1 model)
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.AUTOPROP1 model)
		{
			int n;
			SqlParameter[] parameters = {
					new SqlParameter("@AP1_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@AP1_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@AP1_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@AP1_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@AP1_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.AP1_CODE;
			parameters[1].Value = model.AP1_NAME;
			if (model.AP1_NOTE != null)
				parameters[2].Value = model.AP1_NOTE;
			else
				parameters[2].Value = DBNull.Value;
			if (model.AP1_FIELD1 != null)
				parameters[3].Value = model.AP1_FIELD1;
			else
				parameters[3].Value = DBNull.Value;
			if (model.AP1_FIELD2 != null)
				parameters[4].Value = model.AP1_FIELD2;
			else
				parameters[4].Value = DBNull.Value;

			// This takes the same five parameters as Add. An update that matches no row leaves n
			// at zero or below, so the method returns false.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_AUTOPROP1_Update", parameters, out n);
			return n > 0;
		}
		#endregion

		#region 自动添加的SQL操作 bool Delete(string AP1_CODE)
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string AP1_CODE)
		{
			int n;
			SqlParameter[] parameters = {
					new SqlParameter("@AP1_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = AP1_CODE;

			// True only when the helper reports a positive count, so deleting a missing code
			// returns false.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_AUTOPROP1_Delete", parameters, out n);
			return n > 0;
		}

		#endregion

		#region 自动添加的SQL操作 bool Exists(string AP1_CODE)
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string AP1_CODE)
		{
			int n;
			SqlParameter[] parameters = {
					new SqlParameter("@AP1_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = AP1_CODE;

			// Success here comes from the helper's return value, not from n. Only exactly 1 counts
			// as existing, so 0, 2 or any other value gives false.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_AUTOPROP1_Exists", parameters, out n) == 1;
		}
		#endregion

		#region 自动添加的SQL操作 Model.AUTOPROP1 GetModel(string AP1_CODE)
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.AUTOPROP1 GetModel(string AP1_CODE)
		{

			SqlParameter[] parameters = {
					new SqlParameter("@AP1_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = AP1_CODE;

			// Only the first row of the first table is mapped, and a result with no rows yields
			// null.
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_AUTOPROP1_GetModel", parameters, "ds");
			if (ds.Tables[0].Rows.Count > 0)
			{
				DataRow dr = ds.Tables[0].Rows[0];
				return GetModel(dr);
			}
			return null;
		}
		#endregion

		#region 自动添加的SQL操作 IList<Model.AUTOPROP1> GetList()
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.AUTOPROP1> GetList()
		{
			SqlParameter[] parameters ={};
			// The list procedure takes no arguments, so an empty array is passed.
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_AUTOPROP1_GetList", parameters, "ds");
			return GetList(ds);
		}
		#endregion

		#region 自动添加的SQL操作 IList<Model.AUTOPROP1> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		/// <summary>
		/// 分页查询数据
		/// </summary>
		public IList<Model.AUTOPROP1> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			string where;
			// Pages over the [AUTOPROP1] table keyed on AP1_CODE. pageCount and count come back
			// from the helper, and the where text it also produces is ignored.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[AUTOPROP1]", null, pageSize, pageIndex, fldSort, sort, strCondition, "AP1_CODE", false, out pageCount, out count, out where);
			return GetList(ds);
		}
		#endregion

		#region 自动添加的SQL操作 IList<Model.AUTOPROP1> GetList(int pageSize, int pageIndex, string TableName, string FieldName, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		/// <summary>
		/// 分页查询数据
		/// </summary>
		public IList<Model.AUTOPROP1> GetList(int pageSize, int pageIndex, string TableName, string FieldName, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			string where;
			// This is the same paging call, except that the caller supplies the table and field
			// list while the key column stays AP1_CODE. The chosen source must still return the
			// five columns GetModel(DataRow) reads.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, TableName, FieldName, pageSize, pageIndex, fldSort, sort, strCondition, "AP1_CODE", false, out pageCount, out count, out where);
			return GetList(ds);
		}
		#endregion

		#region 自动添加的SQL操作 Model.AUTOPROP1 GetModel(DataRow r)
		/// <summary>
		/// The row's table must contain all five AP1_ columns, or the DataRow indexer throws.
		/// </summary>
		private Model.AUTOPROP1 GetModel(DataRow r)
		{
			Model.AUTOPROP1 model = new Model.AUTOPROP1();

			model.AP1_CODE = SqlHelper.GetString(r["AP1_CODE"]);
			model.AP1_NAME = SqlHelper.GetString(r["AP1_NAME"]);
			model.AP1_NOTE = SqlHelper.GetString(r["AP1_NOTE"]);
			model.AP1_FIELD1 = SqlHelper.GetString(r["AP1_FIELD1"]);
			model.AP1_FIELD2 = SqlHelper.GetString(r["AP1_FIELD2"]);
			// The catch-all lets rows without an SX_MC column still map. Any exception here leaves
			// SX_MC at the model's default.
			try
			{
				model.SX_MC = SqlHelper.GetString(r["SX_MC"]);
			}
			catch { }

			return model;
		}
		#endregion

		#region 自动添加的SQL操作 IList<Model.AUTOPROP1> GetList(DataSet ds)
		/// <summary>
		/// Maps the rows of the first table in order. An empty table yields an empty list, not
		/// null.
		/// </summary>
		private IList<Model.AUTOPROP1> GetList(DataSet ds)
		{
			IList<Model.AUTOPROP1> list = new List<Model.AUTOPROP1>();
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
