/*
 * Maps batch records of the PICI table to Model.PICI objects on the LocalSqlServer connection.
 * Add, update, delete, the existence check and the single and full reads call sp_PICI_* stored
 * procedures with positional parameters, and the paged list uses SqlHelper.PageList keyed by
 * PCH_ID. The per-operator and date-range lookups build their own SELECT text: string values go
 * through SqlText, and the sort column goes through SqlName before concatenation. Every lookup
 * that returns models turns rows into them through the private GetModel(DataRow), the only place
 * PCH_CREATEDATE is read.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using IDAL;
using DBUtility;
namespace SQLServerDAL
{
	/// <summary>
	/// PICI数据访问类:PICI
	/// </summary>
	public class PICI:IPICI
	{
		public PICI()
		{}

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string  Add(Model.PICI model)
		{
			int result;
			// Only ID, operator and end date are sent; status and creation date are not passed by
			// this call.
			SqlParameter[] parameters = {
					new SqlParameter("@PCH_ID", SqlDbType.VarChar,20),
					new SqlParameter("@PCH_OPERATOR", SqlDbType.VarChar,50),
					new SqlParameter("@PCH_ENDDATE", SqlDbType.DateTime)};
			parameters[0].Value = model.PCH_ID;
			parameters[1].Value = model.PCH_OPERATOR;
			// DateTime.MinValue is the model's "no end date" value and is stored as NULL.
			if (model.PCH_ENDDATE != DateTime.MinValue)
				parameters[2].Value = model.PCH_ENDDATE;
			else
				parameters[2].Value = DBNull.Value;
			SqlHelper.RunProcedure( SqlHelper.LocalSqlServer, "sp_PICI_ADD", parameters,out result);
			// A result of 0 or less gives null instead of the ID.
			return result > 0 ? model.PCH_ID : null;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.PICI model)
		{
			int result;
			// Sends ID, status and end date, so the operator is not among the values this update
			// passes.
			SqlParameter[] parameters = {
					new SqlParameter("@PCH_ID", SqlDbType.VarChar,20),
					new SqlParameter("@PCH_STATUS", SqlDbType.Int),
					new SqlParameter("@PCH_ENDDATE", SqlDbType.DateTime)};
			parameters[0].Value = model.PCH_ID;
			parameters[1].Value = model.PCH_STATUS;
			if (model.PCH_ENDDATE != DateTime.MinValue)
				parameters[2].Value = model.PCH_ENDDATE;
			else
				parameters[2].Value = DBNull.Value;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PICI_Update", parameters,out result);
			return result > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string  PCH_ID )
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@PCH_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = PCH_ID;

			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PICI_Delete", parameters, out result );
			return result > 0;
		}
		public bool Exists(string PCH_ID)
		{
			int result;
			SqlParameter[] parameters = {
					new SqlParameter("@PCH_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = PCH_ID;
	
			// True only when RunProcedure's return value is exactly 1; the out result is ignored.
			return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PICI_Exists", parameters, out result)==1;
		}

		public Model.PICI GetModel(string PCH_ID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@PCH_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = PCH_ID;
	
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PICI_GetModel", parameters, "ds");
			// Only the first returned row is mapped; no row gives null.
			if(ds.Tables[0].Rows.Count>0)
			{
				DataRow r = ds.Tables[0].Rows[0];
				return GetModel(r);
			}
			else
			{
				return null;
			}
		}

		public IList<Model.PICI> GetList()
		{
			SqlParameter[] parameters = {};
	
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PICI_GetList", parameters, "ds");
			return GetList(ds);
		}

		/// <summary>
		/// 分页获取PICI数据列表
		/// </summary>
		public IList<Model.PICI> GetList(int pageSize, int pageIndex, string fldSort,bool sort,string strCondition, out int pageCount, out int count)
		{
			string sql;
			// Paged read keyed by PCH_ID with strCondition as the filter; the generated SQL in sql
			// is discarded.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[PICI]", null, pageSize, pageIndex, fldSort, sort, strCondition, "PCH_ID", false, out pageCount, out count,out sql);
			return GetList(ds);
		}


		#endregion
	
		#region  传入DataRow返回Model

		/// <summary>
		/// Each column is read by name through SqlHelper's converters, and a missing column throws.
		/// </summary>
		private Model.PICI GetModel(DataRow r)
		{
			Model.PICI model=new Model.PICI();
			
			model.PCH_ID=SqlHelper.GetString(r["PCH_ID"]);
			model.PCH_OPERATOR=SqlHelper.GetString(r["PCH_OPERATOR"]);
			model.PCH_STATUS=SqlHelper.GetInt(r["PCH_STATUS"]);
			model.PCH_CREATEDATE=SqlHelper.GetDateTime(r["PCH_CREATEDATE"]);
			model.PCH_ENDDATE=SqlHelper.GetDateTime(r["PCH_ENDDATE"]);

			return model;
		}

		/// <summary>
		/// 将DataSet转为PICIList对象
		/// </summary>
		private IList<Model.PICI> GetList(DataSet ds)
		{
			List<Model.PICI> PICIList=new List<Model.PICI>();
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				PICIList.Add(GetModel(r));
			}
			return PICIList;
		}

		#endregion
	
		#region  新增方法


        public Model.PICI GetModel(string userCode, string sortField)
        {
            // Returns the operator's one PCH_STATUS=1 batch that sorts highest on sortField, or
            // null if none; for example, sortField "PCH_CREATEDATE" yields the newest such batch.
            string strSql = "select top 1 * from PICI where PCH_STATUS=1 and PCH_OPERATOR='" + SqlText(userCode) + "' order by " + SqlName(sortField) + " desc";
            DataSet ds = SqlHelper.Query(SqlHelper.LocalSqlServer, strSql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return GetModel(ds.Tables[0].Rows[0]);
            }
            else
                return null;
        }

        public List<Model.PICI> GetList(string userCode, string sortField)
        {
            // Unlike the method above, this has no status filter and returns every batch of the
            // operator, highest sortField first.
            string strSql = "select * from PICI where PCH_OPERATOR='" + SqlText(userCode) + "'order by " + SqlName(sortField) + " desc";
            DataSet ds = SqlHelper.Query(SqlHelper.LocalSqlServer, strSql);
            List<Model.PICI> PICIList = new List<Model.PICI>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                PICIList.Add(GetModel(r));
            }
            return PICIList;
        }

        public List<Model.PICI> GetList(string start, string end, string sortField)
        {
            string strSql = "";
            // A date-only end value gets the last millisecond of that day appended, so the <=
            // comparison below takes in the whole end day.
            if (end.Length > 0)
            {
                end = end + " 23:59:59.999";
            }
            // The branch depends on which bounds are non-empty; when both are empty, no branch
            // assigns a query and strSql stays empty.
            if (start.Length > 0 && end.Length > 0)
            {
                strSql = "select * from PICI where PCH_CREATEDATE >= '" + SqlText(start) + "' and  PCH_CREATEDATE <='" + SqlText(end) + "' order by " + SqlName(sortField) + " desc";
            }
            else if (start.Length > 0 && end.Length == 0)
            {
                strSql = "select * from PICI where PCH_CREATEDATE >= '" + SqlText(start) + "' order by " + SqlName(sortField) + " desc";
            }
            else if (start.Length == 0 && end.Length > 0)
            {
                strSql = "select * from PICI where PCH_CREATEDATE <= '" + SqlText(end) + "' order by " + SqlName(sortField) + " desc";
            }
            DataSet ds = SqlHelper.Query(SqlHelper.LocalSqlServer, strSql);
            List<Model.PICI> PICIList = new List<Model.PICI>();
            // Guards the loop in case Query hands back no DataSet.
            if (ds != null)
            {
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    PICIList.Add(GetModel(r));
                }
            }
            return PICIList;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal, e.g. a'b
        /// becomes a''b; null stays null.
        /// </summary>
        private static string SqlText(string value)
        {
            if (value == null)
                return null;
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Keeps only letters, digits, underscores and dots and drops everything else, e.g.
        /// "[PCH_ID] asc" becomes "PCH_IDasc". char.IsLetterOrDigit also accepts non-ASCII letters.
        /// </summary>
        private static string SqlName(string name)
        {
            if (name == null)
                return null;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char ch in name)
            {
                if (char.IsLetterOrDigit(ch) || ch == '_' || ch == '.')
                    sb.Append(ch);
            }
            return sb.ToString();
        }


		#endregion
	}
}
