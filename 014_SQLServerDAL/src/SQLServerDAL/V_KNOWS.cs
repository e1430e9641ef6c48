/*
 * Writes and reads V_KNOWS records by calling stored procedures named sp_V_KNOWS_* through
 * SqlHelper on SqlHelper.LocalSqlServer, with SqlHelper.PageList for paged reads. On the write
 * side, Add and Update fill thirteen typed parameters from a Model.V_KNOWS, turning null strings
 * and DateTime.MinValue dates into DBNull. Success is decided by the helper's affected-row count.
 * On the read side, each query yields a DataSet whose first table is converted row by row through
 * the private GetModel(DataRow), called once by GetModel(string) and once per row by the private
 * GetList(DataSet). The class has no fields, so each call stands alone.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using IDAL;
using DBUtility;
using System.Collections.Generic;
namespace SQLServerDAL
{
    /// <summary>
    /// 数据访问类:V_KNOWS
    /// </summary>
    public class V_KNOWS : IV_KNOWS
    {
	   public V_KNOWS()
		{}
		#region  BasicMethod
		#endregion  BasicMethod
		#region  ExtensionMethod
		
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.V_KNOWS model)
		{
		    
			// Index positions are set by this order, @DM at 0 through @BYZD5 at 12, and every
			// parameters[n] line below depends on it.
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6),
					new SqlParameter("@MC", SqlDbType.VarChar,20),
					new SqlParameter("@XTMR", SqlDbType.VarChar,1),
					new SqlParameter("@QYBJ", SqlDbType.Char,1),
					new SqlParameter("@TYBJ", SqlDbType.Char,1),
					new SqlParameter("@NOTE", SqlDbType.VarChar,50),
					new SqlParameter("@JDRQ", SqlDbType.DateTime),
					new SqlParameter("@XGRQ", SqlDbType.DateTime),
					new SqlParameter("@BYZD1", SqlDbType.Char,1),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,6),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD5", SqlDbType.DateTime)};
			// The key has no null mapping; on success this same value is returned to the caller.
			parameters[0].Value = model.DM;
			// Null text is sent as DBNull.Value (SQL NULL), while an empty string is a real value
			// and is sent as it is.
			if (model.MC != null)
                parameters[1].Value = model.MC;
			else
                parameters[1].Value = DBNull.Value;
			if (model.XTMR != null)
                parameters[2].Value = model.XTMR;
			else
                parameters[2].Value = DBNull.Value;
			if (model.QYBJ != null)
                parameters[3].Value = model.QYBJ;
			else
                parameters[3].Value = DBNull.Value;
			if (model.TYBJ != null)
                parameters[4].Value = model.TYBJ;
			else
                parameters[4].Value = DBNull.Value;
			if (model.NOTE != null)
                parameters[5].Value = model.NOTE;
			else
                parameters[5].Value = DBNull.Value;
			// A date equal to DateTime.MinValue means "no date" and is stored as NULL; every other
			// date is passed through.
			if (model.JDRQ != DateTime.MinValue)
                parameters[6].Value = model.JDRQ;
			else
                parameters[6].Value = DBNull.Value;
			if (model.XGRQ != DateTime.MinValue)
                parameters[7].Value = model.XGRQ;
			else
                parameters[7].Value = DBNull.Value;
			if (model.BYZD1 != null)
                parameters[8].Value = model.BYZD1;
			else
                parameters[8].Value = DBNull.Value;
			if (model.BYZD2 != null)
                parameters[9].Value = model.BYZD2;
			else
                parameters[9].Value = DBNull.Value;
			// BYZD3 is not mapped to NULL, so a 0 in the model reaches the procedure as 0.
			parameters[10].Value = model.BYZD3;
			if (model.BYZD4 != null)
                parameters[11].Value = model.BYZD4;
			else
                parameters[11].Value = DBNull.Value;
			if (model.BYZD5 != DateTime.MinValue)
                parameters[12].Value = model.BYZD5;
			else
                parameters[12].Value = DBNull.Value;

			int rows;
            // The outcome is taken from the rows count written by the helper.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_KNOWS_ADD", parameters, out rows);
			// A positive count returns the caller's DM, for example "K00012". A count of 0 or less
			// returns null, which callers must check for.
			if (rows > 0)
				return model.DM;
			else
				return null;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.V_KNOWS model)
		{
            int rows;
            // Must stay aligned with the Add array in names, types and sizes, since both feed the
            // same model fields.
            SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6),
					new SqlParameter("@MC", SqlDbType.VarChar,20),
					new SqlParameter("@XTMR", SqlDbType.VarChar,1),
					new SqlParameter("@QYBJ", SqlDbType.Char,1),
					new SqlParameter("@TYBJ", SqlDbType.Char,1),
					new SqlParameter("@NOTE", SqlDbType.VarChar,50),
					new SqlParameter("@JDRQ", SqlDbType.DateTime),
					new SqlParameter("@XGRQ", SqlDbType.DateTime),
					new SqlParameter("@BYZD1", SqlDbType.Char,1),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,6),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD5", SqlDbType.DateTime)};
			parameters[0].Value = model.DM;
			if (model.MC != null)
                parameters[1].Value = model.MC;
			else
                parameters[1].Value = DBNull.Value;
			if (model.XTMR != null)
                parameters[2].Value = model.XTMR;
			else
                parameters[2].Value = DBNull.Value;
			if (model.QYBJ != null)
                parameters[3].Value = model.QYBJ;
			else
                parameters[3].Value = DBNull.Value;
			if (model.TYBJ != null)
                parameters[4].Value = model.TYBJ;
			else
                parameters[4].Value = DBNull.Value;
			if (model.NOTE != null)
                parameters[5].Value = model.NOTE;
			else
                parameters[5].Value = DBNull.Value;
			if (model.JDRQ != DateTime.MinValue)
                parameters[6].Value = model.JDRQ;
			else
                parameters[6].Value = DBNull.Value;
			if (model.XGRQ != DateTime.MinValue)
                parameters[7].Value = model.XGRQ;
			else
                parameters[7].Value = DBNull.Value;
			if (model.BYZD1 != null)
                parameters[8].Value = model.BYZD1;
			else
                parameters[8].Value = DBNull.Value;
			if (model.BYZD2 != null)
                parameters[9].Value = model.BYZD2;
			else
                parameters[9].Value = DBNull.Value;
			parameters[10].Value = model.BYZD3;
			if (model.BYZD4 != null)
                parameters[11].Value = model.BYZD4;
			else
                parameters[11].Value = DBNull.Value;
			if (model.BYZD5 != DateTime.MinValue)
                parameters[12].Value = model.BYZD5;
			else
                parameters[12].Value = DBNull.Value;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_KNOWS_Update", parameters,out rows);
            // Returns true for any positive affected-row count and false for 0.
            return rows > 0;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DM)
		{
            int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6)			};
			// Only the key is sent, and success again depends on rows being above 0.
			parameters[0].Value = DM;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_KNOWS_Delete", parameters, out rows);
            return rows > 0;
		}
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string DM)
        {
            int rows;
            SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6)			};
            parameters[0].Value = DM;

            // True only when RunProcedure itself returns exactly 1; rows plays no part here, so
            // any other return value gives false.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_KNOWS_Exists", parameters, out rows) == 1;
        }
		/// <summary>
		/// 得到一个实体类
		/// </summary>
		public Model.V_KNOWS GetModel(string DM)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6)			};
			parameters[0].Value = DM;

            // The DataSet's table is named "ds", and the check below reads it as Tables[0].
            System.Data.DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_KNOWS_GetModel", parameters, "ds");

			// No rows gives null rather than an exception; with more than one row, only the first
			// is used.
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
        /// 获得全部列表
        /// </summary>
        public IList<Model.V_KNOWS> GetList()
        {
            // The procedure has no inputs, so an empty array is handed over.
            SqlParameter[] parameters = {
					};
 
            System.Data.DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_KNOWS_GetList", parameters, "ds");
            return GetList(ds);
        }
        /// <summary>
        /// 获得分页列表
        /// </summary>
        public IList<Model.V_KNOWS> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {

            string pageStr;
            // PageList receives the caller's paging, sort and filter arguments for [V_KNOWS], and
            // its pageCount and count are passed straight back out.
            System.Data.DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[V_KNOWS]", null, pageSize, pageIndex, fldSort, sort, strCondition, "DM", false, out pageCount, out count, out pageStr);
            return GetList(ds);
        }


	
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		private Model.V_KNOWS GetModel(DataRow r)
		{
		    // Fills a model from one row by column name; a missing column makes the DataRow
		    // indexer throw ArgumentException.
		    Model.V_KNOWS model=new Model.V_KNOWS();
			model.DM= SqlHelper.GetString(r["DM"]);
			model.MC= SqlHelper.GetString(r["MC"]);
			model.XTMR= SqlHelper.GetString(r["XTMR"]);
			model.QYBJ= SqlHelper.GetString(r["QYBJ"]);
			model.TYBJ= SqlHelper.GetString(r["TYBJ"]);
			model.NOTE= SqlHelper.GetString(r["NOTE"]);
			// GetDateTime, GetString and GetInt are chosen to match each column's SqlDbType in the
			// write parameters.
			model.JDRQ= SqlHelper.GetDateTime(r["JDRQ"]);
			model.XGRQ= SqlHelper.GetDateTime(r["XGRQ"]);
			model.BYZD1= SqlHelper.GetString(r["BYZD1"]);
			model.BYZD2= SqlHelper.GetString(r["BYZD2"]);
			model.BYZD3= SqlHelper.GetInt(r["BYZD3"]);
			model.BYZD4= SqlHelper.GetString(r["BYZD4"]);
			model.BYZD5= SqlHelper.GetDateTime(r["BYZD5"]);
			
			return model;
		}
        /// <summary>
        /// 得到一个列表
        /// </summary>
        private IList<Model.V_KNOWS> GetList(System.Data.DataSet ds)
        {
            // The list starts empty, so a result with no rows returns an empty list rather than
            // null.
            IList<Model.V_KNOWS> list = new List<Model.V_KNOWS>();
            // Each row of the first table becomes one model, in table order.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                Model.V_KNOWS model = GetModel(r);
                list.Add(model);
            }
            return list;
        }

	
		#endregion  ExtensionMethod

    }
}
