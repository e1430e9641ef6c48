/*
 * Moves UPTYPE records between Model.UPTYPE objects and SQL Server. It uses the sp_UPTYPE_* stored
 * procedures to insert, update, delete, check for a key, fetch one row and list all rows, and it
 * uses SqlHelper.PageList for paged reads on the UPTYPE table keyed by UT_CODE. Public reads hand
 * the first table of the returned DataSet to the private GetList(DataSet) and GetModel(DataRow)
 * for mapping. Writes turn null optional strings into DBNull.Value and judge success from the out
 * value of RunProcedure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using DBUtility;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:UPTYPE
	/// </summary>
	public partial class UPTYPE
	{
		public UPTYPE()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.UPTYPE model)
		{
			// Out value from the procedure; a positive number makes Add return the caller's
			// UT_CODE, anything else returns null.
			int result=0;
			SqlParameter[] parameters = {
					new SqlParameter("@UT_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@UT_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@UT_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@UT_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@UT_FIELD2", SqlDbType.VarChar,20)};
			// UT_CODE and UT_NAME are sent as given. ADO.NET treats a C# null Value as a missing
			// parameter, which is why the optional strings below switch to DBNull.Value.
			parameters[0].Value = model.UT_CODE;
			parameters[1].Value = model.UT_NAME;
			if (model.UT_NOTE != null)
				parameters[2].Value = model.UT_NOTE;
			else
				parameters[2].Value = DBNull.Value;
			if (model.UT_FIELD1 != null)
				parameters[3].Value = model.UT_FIELD1;
			else
				parameters[3].Value = DBNull.Value;
			if (model.UT_FIELD2 != null)
				parameters[4].Value = model.UT_FIELD2;
			else
				parameters[4].Value = DBNull.Value;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_UPTYPE_ADD", parameters, out result);
			if (result > 0)
				return model.UT_CODE;
			else
				return null;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.UPTYPE model)
		{
			int result=0;
			// Identical parameter list to Add, so a new column must be added in both methods and
			// in GetModel(DataRow).
			SqlParameter[] parameters = {
					new SqlParameter("@UT_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@UT_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@UT_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@UT_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@UT_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.UT_CODE;
			parameters[1].Value = model.UT_NAME;
			if (model.UT_NOTE != null)
				parameters[2].Value = model.UT_NOTE;
			else
				parameters[2].Value = DBNull.Value;
			if (model.UT_FIELD1 != null)
				parameters[3].Value = model.UT_FIELD1;
			else
				parameters[3].Value = DBNull.Value;
			if (model.UT_FIELD2 != null)
				parameters[4].Value = model.UT_FIELD2;
			else
				parameters[4].Value = DBNull.Value;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_UPTYPE_Update", parameters, out result);
			// True only for a positive out value; 0 or below gives false.
			return result > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string UT_CODE)
		{
			int result=0;
			SqlParameter[] parameters = {
					new SqlParameter("@UT_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = UT_CODE;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_UPTYPE_Delete", parameters, out result);
			// Only a positive out value reports a successful delete.
			return result > 0;
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string UT_CODE)
		{
			int result=0;
			SqlParameter[] parameters = {
					new SqlParameter("@UT_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = UT_CODE;
			// Only a return value of exactly 1 counts as present; the out value is not used.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_UPTYPE_Exists", parameters, out result) == 1;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.UPTYPE GetModel(string UT_CODE)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@UT_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = UT_CODE;

			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_UPTYPE_GetModel", parameters, "ds");
			// An empty first table gives null; rows after the first are ignored.
			if (ds.Tables[0].Rows.Count > 0)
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
		public IList<Model.UPTYPE> GetList()
		{
			SqlParameter[] parameters = {};
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_UPTYPE_GetList", parameters, "ds");
            // Maps every row the procedure returns, in order.
            return GetList(ds);

		}

		/// <summary>
		/// 分页获得数据列表
		/// </summary>
        public IList<Model.UPTYPE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string sql = "";
            // Paging uses the bracketed UPTYPE table, a null field list and UT_CODE as the key;
            // pageCount and count go back to the caller, and the generated SQL in sql is dropped.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[UPTYPE]", null, pageSize, pageIndex, fldSort, sort, strCondition, "UT_CODE", false, out pageCount, out count,out sql);
            return GetList(ds);
        }

		#endregion  BasicMethod

		#region  ExtensionMethod
        /// <summary>
		/// 得到一个对象实体
		/// </summary>
		private Model.UPTYPE GetModel(DataRow r)
		{
			// Each of the five columns must exist in the row, or the DataRow indexer throws.
			Model.UPTYPE model=new Model.UPTYPE();
			model.UT_CODE = SqlHelper.GetString(r["UT_CODE"]);
			model.UT_NAME = SqlHelper.GetString(r["UT_NAME"]);
			model.UT_NOTE = SqlHelper.GetString(r["UT_NOTE"]);
			model.UT_FIELD1 = SqlHelper.GetString(r["UT_FIELD1"]);
			model.UT_FIELD2 = SqlHelper.GetString(r["UT_FIELD2"]);
			return model;
		}
        /// <summary>
        /// A result with no rows gives an empty list, never null.
        /// </summary>
        private IList<Model.UPTYPE> GetList(DataSet ds)
        {
            List<Model.UPTYPE> list = new List<Model.UPTYPE>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                list.Add(GetModel(dr));
            }
            return list;
        }
		#endregion  ExtensionMethod
	}
}
