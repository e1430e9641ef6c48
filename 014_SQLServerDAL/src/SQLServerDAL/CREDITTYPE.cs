/*
 * Maps Model.CREDITTYPE to and from stored procedures on SqlHelper.LocalSqlServer, with one
 * SqlParameter array and one call per public method, and paging delegated to SqlHelper.PageList
 * keyed on CREDITTYPE_ID. The ID is an int produced by the database, and Add reads it back from an
 * output parameter instead of taking it from the model. Rows become models through the private
 * GetModel(DataRow), which the private GetList(DataSet) applies to each row of the first table.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using IDAL;
using DBUtility;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:CREDITTYPE
	/// </summary>
	public class CREDITTYPE:ICREDITTYPE
	{
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.CREDITTYPE model)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@CREDITTYPE_ID", SqlDbType.Int),
					new SqlParameter("@CREDITTYPE_NAME", SqlDbType.VarChar,50),
					new SqlParameter("@CREDITTYPE_FS", SqlDbType.Decimal)};
			// sp_CREDITTYPE_ADD fills the ID, so no input value is set for index 0 and the model's
			// CREDITTYPE_ID is ignored.
			parameters[0].Direction = ParameterDirection.Output;
			
			// The name and FS are sent as they are, with no DBNull mapping.
			parameters[1].Value = model.CREDITTYPE_NAME;
			parameters[2].Value = model.CREDITTYPE_FS;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CREDITTYPE_ADD", parameters, out result);
            // For example, result 1 with the output ID set to 7 returns 7. Result 0 returns 0
            // whatever the output holds, so 0 means the insert did not succeed.
            if (result > 0)
            {
                return (int)(parameters[0].Value);
            }
            else
            {
                return 0;
            }
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.CREDITTYPE model)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@CREDITTYPE_ID", SqlDbType.Int),
					new SqlParameter("@CREDITTYPE_NAME", SqlDbType.VarChar,50),
					new SqlParameter("@CREDITTYPE_FS", SqlDbType.Decimal)};
			// Update sends all three values as input, including the ID that selects the row.
			parameters[0].Value = model.CREDITTYPE_ID;
			parameters[1].Value = model.CREDITTYPE_NAME;
			parameters[2].Value = model.CREDITTYPE_FS;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CREDITTYPE_Update", parameters, out result);
			return result > 0;
		}


		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int CREDITTYPE_ID)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@CREDITTYPE_ID", SqlDbType.Int)			};
			parameters[0].Value = CREDITTYPE_ID;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CREDITTYPE_Delete", parameters, out result);
			return result > 0;
		}

        public int GetMaxId()
        {
            int retVal;
            SqlParameter[] parameters = { };
            // Returns RunProcedure's own return value as the maximum ID, and the out value retVal
            // is discarded.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CREDITTYPE_GetMaxId", parameters, out retVal);
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int CREDITTYPE_ID)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@CREDITTYPE_ID", SqlDbType.Int)			};
			parameters[0].Value = CREDITTYPE_ID;

			// Existence is read from the return value, not from result, and only 1 means found.
			int ret = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CREDITTYPE_Exists", parameters, out result);
			return ret == 1;
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.CREDITTYPE GetModel(int CREDITTYPE_ID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@CREDITTYPE_ID", SqlDbType.Int)			};
			parameters[0].Value = CREDITTYPE_ID;

			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CREDITTYPE_GetModel", parameters, "ds");
			// Only the first row is mapped, and no row gives null.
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
		public IList<Model.CREDITTYPE> GetList()
		{
			SqlParameter[] parameters = { };
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CREDITTYPE_GetList", parameters, "ds");
			return GetList(ds);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IList<Model.CREDITTYPE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			string strGetFields = null;
			// strGetFields starts as null and is replaced by the call's out argument, while
			// CREDITTYPE and its ID column are fixed.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[CREDITTYPE]", strGetFields, pageSize, pageIndex, fldSort, sort, strCondition, "CREDITTYPE_ID", false, out pageCount, out count, out strGetFields);
			return GetList(ds);
		}

		/// <summary>
		/// 从DataRow中读取数据
		/// </summary>
		private Model.CREDITTYPE GetModel(DataRow r)
		{
			Model.CREDITTYPE model = new Model.CREDITTYPE();
			model.CREDITTYPE_ID = SqlHelper.GetInt(r["CREDITTYPE_ID"]);
			model.CREDITTYPE_NAME = SqlHelper.GetString(r["CREDITTYPE_NAME"]);
			model.CREDITTYPE_FS = SqlHelper.GetDecimal(r["CREDITTYPE_FS"]);

			return model;
		}
		/// <summary>
		/// 从DataSet中读取对象集合
		/// </summary>
		private IList<Model.CREDITTYPE> GetList(DataSet ds)
		{
			List<Model.CREDITTYPE> ls = new List<Model.CREDITTYPE>();
			// No rows gives an empty list, never null.
			foreach (DataRow r in ds.Tables[0].Rows)
			{
			    ls.Add( GetModel(r));
			}
			return ls;
		}


		#endregion  BasicMethod
	}
}
