/*
 * Maps IntegralType rows to and from Model.IntegralType by calling named stored procedures through
 * SqlHelper on its LocalSqlServer connection. Add, Update and Delete build a SqlParameter array,
 * run a procedure and test the integer it reports through out; the index assignments must match
 * each array's positions. Reads take a DataSet whose first table the private GetModel(DataRow) and
 * GetList(DataSet) turn into models. Every read procedure must therefore return the column names
 * those two helpers look up.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using IDAL;
using DBUtility;//Please add references
using System.Collections.Generic;

namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:IntegralType
	/// </summary>
	public class IntegralType:IIntegralType
	{
		public IntegralType()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.IntegralType model)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@IT_CODE", SqlDbType.Int,4),
					new SqlParameter("@IT_Name", SqlDbType.VarChar,50),					
					new SqlParameter("@BYZD1", SqlDbType.Int,4),
					new SqlParameter("@BYZD2", SqlDbType.Int,4),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,100),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,100)
			};
			// @IT_CODE is an output parameter, so nothing is sent for it and the procedure fills
			// it with the new row's code. Add also sends no @IT_DEl, which Update does send.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.IT_Name;
			parameters[2].Value = model.BYZD1;
			parameters[3].Value = model.BYZD2;
			// Null strings are replaced with DBNull.Value so the procedure receives an explicit
			// SQL NULL rather than a parameter with no value.
			if (model.BYZD3 != null)
				parameters[4].Value = model.BYZD3;
			else
				parameters[4].Value = DBNull.Value;
			if (model.BYZD4 != null)
				parameters[5].Value = model.BYZD4;
			else
				parameters[5].Value = DBNull.Value;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_IntegralType_ADD", parameters, out result);
			// Example: an out result of 1 with @IT_CODE set to 12 returns 12, while a result of 0
			// returns 0, so 0 means nothing was added.
			if (result > 0)
				return (int)parameters[0].Value;
			else
				return 0;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.IntegralType model)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@IT_CODE", SqlDbType.Int,4),
					new SqlParameter("@IT_Name", SqlDbType.VarChar,50),
					new SqlParameter("@IT_DEl", SqlDbType.Int,4),					
					new SqlParameter("@BYZD1", SqlDbType.Int,4),
					new SqlParameter("@BYZD2", SqlDbType.Int,4),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,100),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,100)			};
			parameters[0].Value = model.IT_CODE;
			parameters[1].Value = model.IT_Name;
			parameters[2].Value = model.IT_DEl;
			parameters[3].Value = model.BYZD1;
			parameters[4].Value = model.BYZD2;
			if (model.BYZD3 != null)
				parameters[5].Value = model.BYZD3;
			else
				parameters[5].Value = DBNull.Value;
			if (model.BYZD4 != null)
				parameters[6].Value = model.BYZD4;
			else
				parameters[6].Value = DBNull.Value;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_IntegralType_Update", parameters, out result);
			// True only when the reported count is positive; a result of 0 for an unknown IT_CODE
			// gives false.
			return result > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int IT_CODE)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@IT_CODE", SqlDbType.Int,4)			};
			parameters[0].Value = IT_CODE;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_IntegralType_Delete", parameters, out result);
			return result > 0;
		}
		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			int result;
			SqlParameter[] parameters = {
			};

			// The answer is RunProcedure's own return value; the out result is ignored.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_IntegralType_GetMaxId", parameters, out result);
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int IT_CODE)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@IT_CODE", SqlDbType.Int,4)			};
			parameters[0].Value = IT_CODE;

			// Only a return value of exactly 1 counts as existing; 0, 2 or any other value gives
			// false.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_IntegralType_Exists", parameters, out result) == 1;
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.IntegralType GetModel(int IT_CODE)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@IT_CODE", SqlDbType.Int,4)			};
			parameters[0].Value = IT_CODE;

			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_IntegralType_GetModel", parameters, "ds");
			// Only the first row of the first table is used, and no rows gives null rather than an
			// exception.
			if (ds.Tables[0].Rows.Count > 0)
			{
				DataRow row = ds.Tables[0].Rows[0];
				return GetModel(row);
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 返回数据列表
		/// </summary>
		public IList<Model.IntegralType> GetList()
		{
			SqlParameter[] parameters = {
			};

			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_IntegralType_GetList", parameters, "ds");
			return GetList(ds);
		}
		/// <summary>
		/// 分页返回数据列表
		/// </summary>
		public IList<Model.IntegralType> GetList(int pageSize, int pageIndex, string fldSort, bool sort,
            string strCondition, out int pageCount, out int count)
        {
            string strSql;
            // Pages the [IntegralType] table keyed on IT_CODE. pageCount and count come back
            // through out, and the generated SQL text in strSql is thrown away.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[IntegralType]", null, pageSize, pageIndex, fldSort, sort, strCondition, "IT_CODE", false, out pageCount, out count, out strSql);
            return GetList(ds);
        }
        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// Columns are read by name, so a result set lacking any of these seven columns makes the
        /// DataRow indexer throw.
        /// </summary>
        private Model.IntegralType GetModel(DataRow r)
		{
			Model.IntegralType model = new Model.IntegralType();
			model.IT_CODE = SqlHelper.GetInt(r["IT_CODE"]);
			model.IT_Name = SqlHelper.GetString(r["IT_Name"]);
			model.IT_DEl = SqlHelper.GetInt(r["IT_DEl"]);
			model.BYZD1 = SqlHelper.GetInt(r["BYZD1"]);
			model.BYZD2 = SqlHelper.GetInt(r["BYZD2"]);
			model.BYZD3 = SqlHelper.GetString(r["BYZD3"]);
			model.BYZD4 = SqlHelper.GetString(r["BYZD4"]);
			return model;
		}

		private IList<Model.IntegralType> GetList(DataSet ds)
		{
			// An empty first table yields an empty list, never null.
			List<Model.IntegralType> list = new List<Model.IntegralType>();
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				list.Add(GetModel(r));
			}
			return list;
		}
        #endregion  ExtensionMethod
    }
}
