/*
 * Implements IEVALLEVEL by calling stored procedures named sp_EVALLEVEL_* through
 * SqlHelper.RunProcedure on the LocalSqlServer connection. Only the paged list reads the
 * [EVALLEVEL] table directly, through SqlHelper.PageList. Records are keyed by the caller-supplied
 * string EL_CODE, bound as VarChar(20). Add, Update and Delete judge success by the procedure's
 * out result, while Exists uses RunProcedure's return value. The reads turn the first result table
 * into Model.EVALLEVEL objects through the private GetModel(DataRow) and GetList(DataSet) helpers.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using IDAL;
using DBUtility;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:EVALLEVEL
	/// </summary>
	public class EVALLEVEL:IEVALLEVEL
	{
		public EVALLEVEL()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.EVALLEVEL model)
		{
			// EL_NAME, EL_FIELD1 and EL_FIELD2 become DBNull.Value when null. EL_CODE is bound as
			// given because it is the key.
			SqlParameter[] parameters = {
					new SqlParameter("@EL_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@EL_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@EL_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@EL_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.EL_CODE;
			if (model.EL_NAME != null)
				parameters[1].Value = model.EL_NAME;
			else
				parameters[1].Value = DBNull.Value;
			if (model.EL_FIELD1 != null)
				parameters[2].Value = model.EL_FIELD1;
			else
				parameters[2].Value = DBNull.Value;
			if (model.EL_FIELD2 != null)
				parameters[3].Value = model.EL_FIELD2;
			else
				parameters[3].Value = DBNull.Value;

            // Success is read from RunProcedure's out result. Above 0, the caller's own EL_CODE is
            // returned as the key; otherwise null is returned, so callers test for null rather
            // than for a generated id.
            int result;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_EVALLEVEL_ADD", parameters, out result);
            if (result > 0)
                return model.EL_CODE;
            return null;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.EVALLEVEL model)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@EL_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@EL_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@EL_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@EL_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.EL_CODE;
			if (model.EL_NAME != null)
				parameters[1].Value = model.EL_NAME;
			else
				parameters[1].Value = DBNull.Value;
			if (model.EL_FIELD1 != null)
				parameters[2].Value = model.EL_FIELD1;
			else
				parameters[2].Value = DBNull.Value;
			if (model.EL_FIELD2 != null)
				parameters[3].Value = model.EL_FIELD2;
			else
				parameters[3].Value = DBNull.Value;

            // Only an out result above 0 reports success; 0 or a negative value gives false.
            int result;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_EVALLEVEL_Update", parameters, out result);
            return result > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string EL_CODE)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@EL_CODE", SqlDbType.VarChar,20)			};
			// Deletion is judged the same way as Update, by the procedure's out result being above
			// 0.
			parameters[0].Value = EL_CODE;
			int result;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_EVALLEVEL_Delete", parameters, out result);
            return result > 0;
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string EL_CODE)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@EL_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = EL_CODE;

			// Unlike the write methods, this checks RunProcedure's return value rather than the
			// out result, and only a value of exactly 1 counts as existing.
			int result;
            int ret = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_EVALLEVEL_Exists", parameters, out result);
            return ret == 1;
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.EVALLEVEL GetModel(string EL_CODE)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@EL_CODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = EL_CODE;
            // The procedure's rows are loaded into a DataSet table set named "ds". Only the first
            // row of the first table is mapped, and null is returned when that table is empty.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_EVALLEVEL_GetModel", parameters, "ds");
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
		public IList<Model.EVALLEVEL> GetList()
		{
            // The empty parameter array calls sp_EVALLEVEL_GetList with no arguments, and every
            // row it returns is mapped.
            SqlParameter[] parameters = {	};
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_EVALLEVEL_GetList", parameters, "ds");
            return GetList(ds);
		}

		#endregion  BasicMethod

        public IList<Model.EVALLEVEL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition,
            out int pageCount, out int count)
        {
            // Pages [EVALLEVEL] through PageList with a null field list, passing "EL_CODE" and
            // false as its further arguments. The string total out value is dropped.
            string totalcount;
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[EVALLEVEL]", null, pageSize, pageIndex, fldSort, sort, strCondition, "EL_CODE",
                false, out pageCount, out count, out totalcount);

            return GetList(ds);
        }

        private Model.EVALLEVEL GetModel(DataRow r)
        {
            // Each column read here must be present in the row, or the DataRow indexer throws.
            Model.EVALLEVEL DM = new Model.EVALLEVEL();
            DM.EL_CODE = SqlHelper.GetString(r["EL_CODE"]);
            DM.EL_NAME = SqlHelper.GetString(r["EL_NAME"]);
            DM.EL_FIELD1 = SqlHelper.GetString(r["EL_FIELD1"]);
            DM.EL_FIELD2 = SqlHelper.GetString(r["EL_FIELD2"]);
            return DM;
        }

        private IList<Model.EVALLEVEL> GetList(DataSet ds)
        {
            // An empty first table gives an empty list rather than null.
            List<Model.EVALLEVEL> list = new List<Model.EVALLEVEL>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                list.Add(GetModel(dr));
            }
            return list;
        }
    }
}
