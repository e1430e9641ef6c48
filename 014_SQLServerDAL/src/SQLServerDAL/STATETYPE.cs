/*
 * Moves STATETYPE records between Model.STATETYPE objects and SQL Server. It uses the
 * sp_STATETYPE_* stored procedures to insert, update, delete, check for a key, fetch one row and
 * list all rows, and it uses SqlHelper.PageList for paged reads on the STATETYPE table keyed by
 * ST_CODE. Every read finishes in the private GetList(DataSet) and GetModel(DataRow), which map
 * the rows of the first table column by column. Writes fill a SqlParameter array, send optional
 * strings as DBNull.Value when null, and judge success from the out value of RunProcedure. No
 * state is kept between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using DBUtility;
using IDAL;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:STATETYPE
	/// </summary>
	public partial class STATETYPE:ISTATETYPE
	{
		public STATETYPE()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.STATETYPE model)
		{
			// Out value from the procedure; only a positive number counts as success and returns
			// the key.
			int result=0;
			// Add sends six parameters and no @ST_STOP, so the model's ST_STOP is not passed on
			// insert, while Update does send it.
			SqlParameter[] parameters = {
					new SqlParameter("@ST_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@ST_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@ST_COLOR", SqlDbType.VarChar,100),
					new SqlParameter("@ST_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@ST_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@ST_FIELD2", SqlDbType.VarChar,20)};
			// ST_CODE and ST_NAME go in without null checks; only the later strings are mapped to
			// DBNull.Value.
			parameters[0].Value = model.ST_CODE;
			parameters[1].Value = model.ST_NAME;
			if (model.ST_COLOR != null)
				parameters[2].Value = model.ST_COLOR;
			else
				parameters[2].Value = DBNull.Value;
			if (model.ST_NOTE != null)
				parameters[3].Value = model.ST_NOTE;
			else
				parameters[3].Value = DBNull.Value;
			if (model.ST_FIELD1 != null)
				parameters[4].Value = model.ST_FIELD1;
			else
				parameters[4].Value = DBNull.Value;
			if (model.ST_FIELD2 != null)
				parameters[5].Value = model.ST_FIELD2;
			else
				parameters[5].Value = DBNull.Value;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_STATETYPE_ADD", parameters, out result);
			if (result > 0)
				return model.ST_CODE;
			else
				return null;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.STATETYPE model)
		{
			int result=0;
			SqlParameter[] parameters = {
					new SqlParameter("@ST_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@ST_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@ST_COLOR", SqlDbType.VarChar,100),
					new SqlParameter("@ST_STOP", SqlDbType.SmallInt),
					new SqlParameter("@ST_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@ST_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@ST_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.ST_CODE;
			parameters[1].Value = model.ST_NAME;
			if (model.ST_COLOR != null)
				parameters[2].Value = model.ST_COLOR;
			else
				parameters[2].Value = DBNull.Value;
			// ST_STOP is read back as an int by GetModel(DataRow) but sent here as SmallInt, so
			// its value has to fit -32768 to 32767.
			parameters[3].Value = model.ST_STOP;
			if (model.ST_NOTE != null)
				parameters[4].Value = model.ST_NOTE;
			else
				parameters[4].Value = DBNull.Value;
			if (model.ST_FIELD1 != null)
				parameters[5].Value = model.ST_FIELD1;
			else
				parameters[5].Value = DBNull.Value;
			if (model.ST_FIELD2 != null)
				parameters[6].Value = model.ST_FIELD2;
			else
				parameters[6].Value = DBNull.Value;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_STATETYPE_Update", parameters, out result);
			// False for any out value of 0 or less.
			return result > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string ST_CODE)
		{
			int result=0;
			SqlParameter[] parameters = {
					new SqlParameter("@ST_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = ST_CODE;
			// Only a positive out value reports a successful delete.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_STATETYPE_Delete", parameters, out result);
			return result > 0;
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ST_CODE)
		{
			int result=0;
			SqlParameter[] parameters = {
					new SqlParameter("@ST_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = ST_CODE;
			// Presence rests on the procedure's return value being exactly 1; the out value is
			// filled but not consulted.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_STATETYPE_Exists", parameters, out result) == 1;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.STATETYPE GetModel(string ST_CODE)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@ST_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = ST_CODE;

			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_STATETYPE_GetModel", parameters, "ds");
			// An empty first table gives null; otherwise only the first row is mapped.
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
		public IList<Model.STATETYPE> GetList()
		{
			SqlParameter[] parameters = {};
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_STATETYPE_GetList", parameters, "ds");
            return GetList(ds);

		}

		/// <summary>
		/// 分页获得数据列表
		/// </summary>
        public IList<Model.STATETYPE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string sql = "";
            // Paging uses the bracketed STATETYPE table, a null field list and ST_CODE as the key;
            // the generated SQL returned in sql is discarded.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[STATETYPE]", null, pageSize, pageIndex, fldSort, sort, strCondition, "ST_CODE", false, out pageCount, out count,out sql);
            return GetList(ds);
        }

		#endregion  BasicMethod

		#region  ExtensionMethod
        /// <summary>
		/// 得到一个对象实体
		/// </summary>
		private Model.STATETYPE GetModel(DataRow r)
		{
			// Each mapped column must exist in the row, or the DataRow indexer throws, so any
			// result set fed here needs all seven columns.
			Model.STATETYPE model=new Model.STATETYPE();
			model.ST_CODE = SqlHelper.GetString(r["ST_CODE"]);
			model.ST_NAME = SqlHelper.GetString(r["ST_NAME"]);
			model.ST_COLOR = SqlHelper.GetString(r["ST_COLOR"]);
			model.ST_STOP = SqlHelper.GetInt(r["ST_STOP"]);
			model.ST_NOTE = SqlHelper.GetString(r["ST_NOTE"]);
			model.ST_FIELD1 = SqlHelper.GetString(r["ST_FIELD1"]);
			model.ST_FIELD2 = SqlHelper.GetString(r["ST_FIELD2"]);
			return model;
		}
        /// <summary>
        /// Builds one model per row, in row order; a result with no rows gives an empty list, not
        /// null.
        /// </summary>
        private IList<Model.STATETYPE> GetList(DataSet ds)
        {
            List<Model.STATETYPE> list = new List<Model.STATETYPE>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                list.Add(GetModel(dr));
            }
            return list;
        }
		#endregion  ExtensionMethod
	}
}
