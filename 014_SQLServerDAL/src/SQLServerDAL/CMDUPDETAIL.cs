/*
 * Moves Model.CMDUPDETAIL records between callers and a set of sp_CMDUPDETAIL_* stored procedures,
 * with SqlHelper running every call against SqlHelper.LocalSqlServer. Add and Update send the same
 * eight parameters, in the same order, and map each optional string to DBNull. The read methods
 * load a DataSet, and each result row passes through the private GetModel(DataRow).
 * GetList(DataSet) does the same for whole tables. The class holds no state, so every call stands
 * alone and the methods can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using static SQLServerDAL.SqlManager;
using IDAL;
using DBUtility;
using System.Collections.Generic;
using Model;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:CMDUPDETAIL
	/// </summary>
	public class CMDUPDETAIL
	{
		public CMDUPDETAIL()
		{}
		#region  Method



		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string  Add(Model.CMDUPDETAIL model)
		{
			// Add returns the caller's own CUD_ID when the helper reports a positive count, and
			// null otherwise, so no key is generated here.
			int count;
			SqlParameter[] parameters = {
					new SqlParameter("@CUD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@CUD_DETAILID", SqlDbType.VarChar,20),
					new SqlParameter("@CUD_CMDCODE", SqlDbType.VarChar,20),
					new SqlParameter("@CUD_COLORCODE", SqlDbType.VarChar,6),
					new SqlParameter("@CUD_SIZECODE", SqlDbType.VarChar,6),
					new SqlParameter("@CUD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@CUD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@CUD_FIELD2", SqlDbType.VarChar,20)};
			// CUD_ID and CUD_CMDCODE get no DBNull mapping. A null here leaves Value null, and
			// ADO.NET then does not send the parameter, so the procedure uses its default or
			// fails.
			parameters[0].Value = model.CUD_ID;
			if (model.CUD_DETAILID != null)
				parameters[1].Value = model.CUD_DETAILID;
			else
				parameters[1].Value = DBNull.Value;
			parameters[2].Value = model.CUD_CMDCODE;
			if (model.CUD_COLORCODE != null)
				parameters[3].Value = model.CUD_COLORCODE;
			else
				parameters[3].Value = DBNull.Value;
			if (model.CUD_SIZECODE != null)
				parameters[4].Value = model.CUD_SIZECODE;
			else
				parameters[4].Value = DBNull.Value;
			if (model.CUD_NOTE != null)
				parameters[5].Value = model.CUD_NOTE;
			else
				parameters[5].Value = DBNull.Value;
			if (model.CUD_FIELD1 != null)
				parameters[6].Value = model.CUD_FIELD1;
			else
				parameters[6].Value = DBNull.Value;
			if (model.CUD_FIELD2 != null)
				parameters[7].Value = model.CUD_FIELD2;
			else
				parameters[7].Value = DBNull.Value;
			// The affected count comes back only through the out argument; the helper's return
			// value is ignored.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDUPDETAIL_ADD", parameters, out count);
			if (count > 0)
				return model.CUD_ID;
			return null;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.CMDUPDETAIL model)
		{
			// The parameter layout must stay identical to Add's. Update returns false, not an
			// exception, when no row matches CUD_ID.
			int count;
			SqlParameter[] parameters = {
					new SqlParameter("@CUD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@CUD_DETAILID", SqlDbType.VarChar,20),
					new SqlParameter("@CUD_CMDCODE", SqlDbType.VarChar,20),
					new SqlParameter("@CUD_COLORCODE", SqlDbType.VarChar,6),
					new SqlParameter("@CUD_SIZECODE", SqlDbType.VarChar,6),
					new SqlParameter("@CUD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@CUD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@CUD_FIELD2", SqlDbType.VarChar,20)};
			parameters[0].Value = model.CUD_ID;
			if (model.CUD_DETAILID != null)
				parameters[1].Value = model.CUD_DETAILID;
			else
				parameters[1].Value = DBNull.Value;
			parameters[2].Value = model.CUD_CMDCODE;
			if (model.CUD_COLORCODE != null)
				parameters[3].Value = model.CUD_COLORCODE;
			else
				parameters[3].Value = DBNull.Value;
			if (model.CUD_SIZECODE != null)
				parameters[4].Value = model.CUD_SIZECODE;
			else
				parameters[4].Value = DBNull.Value;
			if (model.CUD_NOTE != null)
				parameters[5].Value = model.CUD_NOTE;
			else
				parameters[5].Value = DBNull.Value;
			if (model.CUD_FIELD1 != null)
				parameters[6].Value = model.CUD_FIELD1;
			else
				parameters[6].Value = DBNull.Value;
			if (model.CUD_FIELD2 != null)
				parameters[7].Value = model.CUD_FIELD2;
			else
				parameters[7].Value = DBNull.Value;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDUPDETAIL_Update", parameters, out count);
			return count > 0;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string CUD_ID)
		{
			int count;
			SqlParameter[] parameters = {
					new SqlParameter("@CUD_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = CUD_ID;

			// The result is true only when the helper reports at least one affected row, so an
			// unknown CUD_ID gives false.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDUPDETAIL_Delete", parameters, out count);

			return count > 0;
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string CUD_ID)
		{
			int Result;
			SqlParameter[] parameters = {
					new SqlParameter("@CUD_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = CUD_ID;

			// The helper's return value is compared to 1, not the out Result. Any other value,
			// such as 0 or 2, gives false.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDUPDETAIL_Exists", parameters, out Result) == 1;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.CMDUPDETAIL GetModel(string CUD_ID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@CUD_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = CUD_ID;

			// Only the first row of the first table is mapped and any further rows are ignored. An
			// empty table gives null.
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDUPDETAIL_GetModel", parameters, "ds");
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
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public SqlDataReader GetModelList(string CUD_ID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@CUD_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = CUD_ID;

            // This runs the same procedure as GetModel but hands back a SqlDataReader. The caller
            // owns the reader and should dispose it.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDUPDETAIL_GetModel", parameters);
			 
		}

        public DataSet GetCMDUPDETAIL(string CUD_ID)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@CUD_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = CUD_ID;

            // This returns the raw DataSet from the GetModel procedure without mapping it, so the
            // caller sees every column the procedure returns.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDUPDETAIL_GetModel", parameters, "tbl");
        }

        public DataSet GetCMDUPDETAILWithoutColorSize(string CUD_ID) {
            SqlParameter[] parameters = {
					new SqlParameter("@CUD_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = CUD_ID;

            // This uses a separate procedure. Its result is not passed through GetModel(DataRow),
            // so its column set is free to differ from the eight mapped columns.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDUPDETAIL_GetModelWithoutColorSize", parameters, "tbl");
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public IList<Model.CMDUPDETAIL> GetList()
		{
			// The empty array means sp_CMDUPDETAIL_GetList is called with no arguments.
			SqlParameter[] parameters = {};
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDUPDETAIL_GetList", parameters, "ds");
            return GetList(ds);
		}
		/// <summary>
		/// 分页获取数据
		/// </summary>
		public IList<Model.CMDUPDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			string strSQL;
			// Paging is left to SqlHelper.PageList over [CMDUPDETAIL], keyed by CUD_ID. pageCount
			// and count come back from it, strCondition is passed through unchanged, and the
			// generated SQL in strSQL is discarded.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[CMDUPDETAIL]", null, pageSize, pageIndex, fldSort, sort, strCondition, "CUD_ID", false, out pageCount, out count, out strSQL);
            return GetList(ds);
		}


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        private Model.CMDUPDETAIL GetModel(DataRow r)
        {
            Model.CMDUPDETAIL model = new Model.CMDUPDETAIL();

            // Columns are read by name, and a missing name makes the DataRow indexer throw
            // ArgumentException. Every result set fed here must therefore contain all eight
            // columns.
            model.CUD_ID = SqlHelper.GetString(r["CUD_ID"]);
            model.CUD_DETAILID = SqlHelper.GetString(r["CUD_DETAILID"]);
            model.CUD_CMDCODE = SqlHelper.GetString(r["CUD_CMDCODE"]);
            model.CUD_COLORCODE = SqlHelper.GetString(r["CUD_COLORCODE"]);
            model.CUD_SIZECODE = SqlHelper.GetString(r["CUD_SIZECODE"]);
            model.CUD_NOTE = SqlHelper.GetString(r["CUD_NOTE"]);
            model.CUD_FIELD1 = SqlHelper.GetString(r["CUD_FIELD1"]);
            model.CUD_FIELD2 = SqlHelper.GetString(r["CUD_FIELD2"]);

            return model;
        }



        /// <summary>
        /// 得到一个泛型集合
        /// </summary>
        private IList<Model.CMDUPDETAIL> GetList(DataSet ds)
        {
            List<Model.CMDUPDETAIL> modes = new List<Model.CMDUPDETAIL>();
            // Only Tables[0] is read. An empty table gives an empty list, not null.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                modes.Add(GetModel(r));
            }
            return modes;
        }
		#endregion  Method
	}
}
