/*
 * Moves Model.V_WORTH records to and from the database through SqlHelper on
 * SqlHelper.LocalSqlServer, with the same thirteen columns and call pattern as V_FJSX3. The key DM
 * drives Delete, Exists and GetModel, each through its own sp_V_WORTH_ procedure, while Add and
 * Update send every column. Reads go through the private GetModel(DataRow), reached directly or
 * through the private GetList(DataSet) for both the unpaged list procedure and SqlHelper.PageList
 * over [V_WORTH]. Nothing is held between calls.
 */
using System;
using System.Data;
using IDAL;
using DBUtility;
using System.Data.SqlClient;

namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:V_WORTH
	/// </summary>
    public class V_WORTH : IV_WORTH
	{
		/// <summary>
		/// No fields exist, so construction does no work.
		/// </summary>
		public V_WORTH()
		{}
		#region  BasicMethod    
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.V_WORTH model)
        {
            // Receives the procedure's out value; Add treats only a value above zero as success.
            int result;
            // Positions here pair with the index assignments that follow, so the two must change
            // together if a column is added or reordered.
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
					new SqlParameter("@BYZD3", SqlDbType.Int,4),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD5", SqlDbType.DateTime)};
            // The key is sent unchanged, while each nullable text field below is mapped to DBNull.
            parameters[0].Value = model.DM;
            parameters[1].Value = model.MC ?? (object)DBNull.Value;
            parameters[2].Value = model.XTMR ?? (object)DBNull.Value;
            parameters[3].Value = model.QYBJ ?? (object)DBNull.Value;
            parameters[4].Value = model.TYBJ ?? (object)DBNull.Value;
            parameters[5].Value = model.NOTE ?? (object)DBNull.Value;
            // DateTime.MinValue is the marker for an absent date and becomes SQL NULL; any other
            // value is sent as is.
            parameters[6].Value = model.JDRQ != DateTime.MinValue ? (object)model.JDRQ : DBNull.Value;
            parameters[7].Value = model.XGRQ != DateTime.MinValue ? (object)model.XGRQ : DBNull.Value;
            parameters[8].Value = model.BYZD1 ?? (object)DBNull.Value;
            parameters[9].Value = model.BYZD2 ?? (object)DBNull.Value;
            // BYZD3 is always sent as its value and never as NULL.
            parameters[10].Value = model.BYZD3;
            parameters[11].Value = model.BYZD4 ?? (object)DBNull.Value;
            parameters[12].Value = model.BYZD5 != DateTime.MinValue ? (object)model.BYZD5 : DBNull.Value;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_V_WORTH_ADD", parameters,out result);
            if (result > 0)
            {
                // The returned key is the one the caller passed in, echoed back once the out value
                // is positive.
                return model.DM;
            }
            return null;
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.V_WORTH model)
		{
            // Update uses the same thirteen-parameter layout and NULL mapping as Add and sends
            // them to sp_V_WORTH_Update.
            int result;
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
					new SqlParameter("@BYZD3", SqlDbType.Int,4),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD5", SqlDbType.DateTime)};
            parameters[0].Value = model.DM;
            parameters[1].Value = model.MC ?? (object)DBNull.Value;
            parameters[2].Value = model.XTMR ?? (object)DBNull.Value;
            parameters[3].Value = model.QYBJ ?? (object)DBNull.Value;
            parameters[4].Value = model.TYBJ ?? (object)DBNull.Value;
            parameters[5].Value = model.NOTE ?? (object)DBNull.Value;
            parameters[6].Value = model.JDRQ != DateTime.MinValue ? (object)model.JDRQ : DBNull.Value;
            parameters[7].Value = model.XGRQ != DateTime.MinValue ? (object)model.XGRQ : DBNull.Value;
            parameters[8].Value = model.BYZD1 ?? (object)DBNull.Value;
            parameters[9].Value = model.BYZD2 ?? (object)DBNull.Value;
            parameters[10].Value = model.BYZD3;
            parameters[11].Value = model.BYZD4 ?? (object)DBNull.Value;
            parameters[12].Value = model.BYZD5 != DateTime.MinValue ? (object)model.BYZD5 : DBNull.Value;
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_V_WORTH_Update", parameters,out result);
            // For example, an out value of 1 gives true and 0 gives false.
            return result > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DM)
		{
            int result;
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6)
			};
			parameters[0].Value = DM;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_V_WORTH_Delete", parameters, out result);
            // Delete reports success by the out value, just as Add and Update do.
            return result > 0;
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string DM)
		{
            int result;
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6)			};
			parameters[0].Value = DM;

            // Exists decides by the return value of RunProcedure being exactly 1, not by the out
            // value.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_V_WORTH_Exists", parameters, out result) == 1;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.V_WORTH GetModel(string DM)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6)			};
			parameters[0].Value = DM;

            // Only the first table of the returned DataSet is examined.
            System.Data.DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_V_WORTH_GetModel", parameters, "ds");
            // Returns null when nothing matches; extra rows after the first are ignored.
            if (ds.Tables[0].Rows.Count > 0)
            {
                System.Data.DataRow r = ds.Tables[0].Rows[0];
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
		public System.Collections.Generic.IList<Model.V_WORTH> GetList()
		{
            SqlParameter[] parameters = {};
            System.Data.DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_WORTH_GetList", parameters, "ds");
            return GetList(ds);
		}

        /// <summary>   
        /// 分页获取数据列表   
        /// </summary>   
        public System.Collections.Generic.IList<Model.V_WORTH> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strError;
            // PageList reads from the [V_WORTH] view with DM as the key column; page totals come
            // back through pageCount and count, and the rows are converted by the private GetList.
            System.Data.DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[V_WORTH]",null, pageSize, pageIndex, fldSort, sort, strCondition, "DM", false, out pageCount, out count, out strError);
            return GetList(ds);
        } 
		/// <summary>
		/// 从DataRow中加载数据
		/// </summary>
		private Model.V_WORTH GetModel(System.Data.DataRow r)
		{
			// Each column is read by name through SqlHelper's typed getters, so a renamed column
			// in any procedure's result set breaks every read path.
			Model.V_WORTH model=new Model.V_WORTH();

            model.DM = SqlHelper.GetString(r["DM"]);
            model.MC = SqlHelper.GetString(r["MC"]);
            model.XTMR = SqlHelper.GetString(r["XTMR"]);
            model.QYBJ = SqlHelper.GetString(r["QYBJ"]);
            model.TYBJ = SqlHelper.GetString(r["TYBJ"]);
            model.NOTE = SqlHelper.GetString(r["NOTE"]);
            model.JDRQ = SqlHelper.GetDateTime(r["JDRQ"]);
            model.XGRQ = SqlHelper.GetDateTime(r["XGRQ"]);
            model.BYZD1 = SqlHelper.GetString(r["BYZD1"]);
            model.BYZD2 = SqlHelper.GetString(r["BYZD2"]);
            model.BYZD3 = SqlHelper.GetInt(r["BYZD3"]);
            model.BYZD4 = SqlHelper.GetString(r["BYZD4"]);
            model.BYZD5 = SqlHelper.GetDateTime(r["BYZD5"]);
			return model;
		}

        /// <summary>
        /// Converts each row in order and returns an empty list when Tables[0] has no rows.
        /// </summary>
        private System.Collections.Generic.IList<Model.V_WORTH> GetList(System.Data.DataSet ds)
        {
            System.Collections.Generic.List<Model.V_WORTH> list = new System.Collections.Generic.List<Model.V_WORTH>();
            foreach (System.Data.DataRow r in ds.Tables[0].Rows)
            {
                list.Add(GetModel(r));
            }
            return list;
        }

		#endregion  BasicMethod
	}
}
