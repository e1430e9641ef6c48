/*
 * Moves data between the [DEALTYPE] table and Model.DEALTYPE objects, with every call going
 * through a stored procedure or the paging helper on SqlHelper.LocalSqlServer. Writes build a
 * parameter array, fill it by position and judge success by the affected-row count. Reads fill a
 * DataSet and pass it to the private GetList(DataSet) and GetModel(DataRow) pair, which turn each
 * row into a model. The class keeps no state, so its methods can be called in any order.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using IDAL;
using DBUtility;//Please add references
using System.Data.SqlClient;
namespace SQLServerDAL
{
	/// <summary>
	/// 往来类型信息
	/// </summary>
	public class DEALTYPE:IDEALTYPE
	{
		public DEALTYPE()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.DEALTYPE model)
		{
			// RunProcedure fills this count, and it is the only sign used here of whether the
			// insert took effect.
			int outRowsAffected;
			SqlParameter[] parameters = {
					new SqlParameter("@DT_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@DT_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@DT_DEFAULT", SqlDbType.SmallInt),
					new SqlParameter("@DT_STOP", SqlDbType.SmallInt),
					new SqlParameter("@DT_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@DT_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@DT_FIELD2", SqlDbType.VarChar,20)};
			// Values are set by array index, so these lines must follow the declaration order
			// above. Adding or moving a parameter means renumbering them. The key, name and the
			// two numeric fields are passed as they are, with no null check.
			parameters[0].Value = model.DT_CODE;
			parameters[1].Value = model.DT_NAME;
			parameters[2].Value = model.DT_DEFAULT;
			parameters[3].Value = model.DT_STOP;
			// A parameter whose Value is null counts as not supplied in ADO.NET, so each null
			// optional string is sent as DBNull.Value to reach the procedure as SQL NULL.
			if(model.DT_NOTE!=null)
				parameters[4].Value = model.DT_NOTE;
			else
				parameters[4].Value = System.DBNull.Value;
			if(model.DT_FIELD1!=null)
				parameters[5].Value = model.DT_FIELD1;
			else
				parameters[5].Value = System.DBNull.Value;
			if(model.DT_FIELD2!=null)
				parameters[6].Value = model.DT_FIELD2;
			else
				parameters[6].Value = System.DBNull.Value;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_DEALTYPE_ADD", parameters, out outRowsAffected);
			// The caller supplies the key, so success returns the same DT_CODE. Zero affected rows
			// gives null rather than an exception.
			if (outRowsAffected > 0)
			{
				return model.DT_CODE;		
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.DEALTYPE model)
		{
			int outRowsAffected;
			SqlParameter[] parameters = {					
					new SqlParameter("@DT_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@DT_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@DT_DEFAULT", SqlDbType.SmallInt),
					new SqlParameter("@DT_STOP", SqlDbType.SmallInt),
					new SqlParameter("@DT_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@DT_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@DT_FIELD2", SqlDbType.VarChar,20)};
			// Same positional filling as in Add. Here DT_CODE chooses the row to change, and the
			// other six values replace its columns.
			parameters[0].Value = model.DT_CODE;
			parameters[1].Value = model.DT_NAME;
			parameters[2].Value = model.DT_DEFAULT;
			parameters[3].Value = model.DT_STOP;
			if(model.DT_NOTE!=null)
				parameters[4].Value = model.DT_NOTE;
			else
				parameters[4].Value = System.DBNull.Value;
			if(model.DT_FIELD1!=null)
				parameters[5].Value = model.DT_FIELD1;
			else
				parameters[5].Value = System.DBNull.Value;
			if(model.DT_FIELD2!=null)
				parameters[6].Value = model.DT_FIELD2;
			else
				parameters[6].Value = System.DBNull.Value;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_DEALTYPE_Update", parameters,out outRowsAffected);
			// False when DT_CODE matches no row, so callers can tell that nothing was updated.
			return outRowsAffected > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DT_CODE)
		{
			int outRowsAffected;
			SqlParameter[] parameters = {					
					new SqlParameter("@DT_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = DT_CODE;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_DEALTYPE_Delete", parameters,out outRowsAffected);
			// True only if the procedure reports at least one removed row. A missing code gives
			// false.
			return outRowsAffected > 0;
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string DT_CODE)
		{
			int outRowsAffected;
			SqlParameter[] parameters = {					
					new SqlParameter("@DT_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = DT_CODE;

			// The result is the integer that RunProcedure returns, not the affected-row count.
			// Only exactly 1 counts as present, so 0, 2 or any other value gives false.
			int result = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_DEALTYPE_Exists", parameters, out outRowsAffected);
			return result==1;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.DEALTYPE GetModel(string DT_CODE)
		{
			SqlParameter[] parameters = {					
					new SqlParameter("@DT_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = DT_CODE;

			DataSet dataSet = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_DEALTYPE_GetModel", parameters, "ds");
			
			// Only the first row of the first table is read. An unknown code gives null.
			if (dataSet.Tables[0].Rows.Count > 0)
			{
				DataRow row = dataSet.Tables[0].Rows[0];
				return GetModel(row);
			}
			else
			{
				return null;
			}
		}
        /// <summary>
		/// 获得数据列表
		/// </summary>
        public IList<Model.DEALTYPE> GetList()
		{
            // The list procedure takes no arguments, so an empty array is passed.
            SqlParameter[] parameters = { };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_DEALTYPE_GetList", parameters, "ds");
            return GetList(ds);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
        public IList<Model.DEALTYPE> GetList(int pageSize, int pageIndex, string fldSort, bool sort,string strCondition, out int pageCount, out int count)
		{
			string strSql;
			// SqlHelper.PageList does the paging over [DEALTYPE] with DT_CODE as the key column.
			// strCondition is passed through unchanged, and pageCount and count come back from the
			// helper.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[DEALTYPE]"
				,null,pageSize,pageIndex
				,fldSort,sort,strCondition,"DT_CODE",false,out pageCount,out count,out strSql);
			return GetList(ds);
		}

		#endregion  BasicMethod
		#region  ExtensionMethod
        /// <summary>
        /// Reads columns by name, so every result set passed here must contain all seven DT_
        /// columns. Each value is converted through SqlHelper.GetString or GetInt.
        /// </summary>
        private Model.DEALTYPE GetModel(DataRow r)
		{
			Model.DEALTYPE model = new Model.DEALTYPE();
			model.DT_CODE = SqlHelper.GetString(r["DT_CODE"]);
			model.DT_NAME = SqlHelper.GetString(r["DT_NAME"]);
			model.DT_DEFAULT = SqlHelper.GetInt(r["DT_DEFAULT"]);
			model.DT_STOP = SqlHelper.GetInt(r["DT_STOP"]);
			model.DT_NOTE = SqlHelper.GetString(r["DT_NOTE"]);
			model.DT_FIELD1 = SqlHelper.GetString(r["DT_FIELD1"]);
			model.DT_FIELD2 = SqlHelper.GetString(r["DT_FIELD2"]);

			return model;
		}

        private IList<Model.DEALTYPE> GetList(DataSet ds)
		{
			List<Model.DEALTYPE> l = new List<Model.DEALTYPE>();

			// Rows keep the order the query returned them in. An empty table gives an empty list,
			// never null.
			foreach (DataRow dataRow in ds.Tables[0].Rows)
			{
				l.Add(GetModel(dataRow));
			}

			return l;
		}

		#endregion  ExtensionMethod
	}
}
