/*
 * Maps education code records, keyed by the six-character DM string, between Model.V_EDUCATION and
 * SQL Server through stored procedures and SqlHelper.PageList on SqlHelper.LocalSqlServer. Add and
 * Update share one parameter layout and one null-handling scheme: null strings and
 * DateTime.MinValue dates are sent as DBNull, while the integer BYZD3 is always sent. Reads pass
 * the first table of each DataSet through the private GetModel(DataRow) and GetList(DataSet)
 * helpers, which expect every mapped column to be in the result. Writes read success from
 * RunProcedure's out value, and no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using DBUtility;//Please add references
using IDAL;
using System.Collections;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:V_EDUCATION
	/// </summary>
	public class V_EDUCATION:IV_EDUCATION
	{
		public V_EDUCATION()
		{}
		#region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.V_EDUCATION model)
        {

            // Thirteen parameters are addressed by index below, so keep this order and the
            // assignments in step; for example @BYZD3 is index 10.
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
            // DM is the caller-supplied key and is assigned without the null check that the other
            // strings get.
            parameters[0].Value = model.DM;
            // A null string becomes DBNull.Value, so the column is written as SQL NULL.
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
            // A DateTime cannot be null, so DateTime.MinValue serves as the "no date" marker and
            // is sent as NULL.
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
            // BYZD3 is an int and always has a value, so 0 is written as 0, not NULL.
            parameters[10].Value = model.BYZD3;
            if (model.BYZD4 != null)
                parameters[11].Value = model.BYZD4;
            else
                parameters[11].Value = DBNull.Value;
            if (model.BYZD5 != DateTime.MinValue)
                parameters[12].Value = model.BYZD5;
            else
                parameters[12].Value = DBNull.Value;

            int result;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_EDUCATION_ADD", parameters, out result);
            // Because the key comes from the caller, success returns model.DM itself; a
            // non-positive out value returns null.
            if (result > 0)
                return model.DM;
            else
                return null;
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.V_EDUCATION model)
		{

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
			// DM selects the row to update. The null and MinValue rules below match Add, so an
			// unset field is sent as NULL here too.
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

            int result;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_EDUCATION_Update", parameters, out result);
            // True only for a positive out value.
            return result > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DM)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6)			};
			parameters[0].Value = DM;
            int result;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_EDUCATION_Delete", parameters, out result);
            // Deletes by the string key; a positive out value means success.
            return result > 0;
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string DM)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6)			};
			parameters[0].Value = DM;
            // Only a return value of exactly 1 means the record is present.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_EDUCATION_Exists", parameters, out int result) == 1;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.V_EDUCATION GetModel(string DM)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@DM", SqlDbType.VarChar,6)			};
			parameters[0].Value = DM;
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_EDUCATION_GetModel", parameters, "ds");

			// Gives null when no row matches; if more rows come back, only the first is mapped.
			if ( ds.Tables[0].Rows.Count > 0 )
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
		public IList<Model.V_EDUCATION> GetList()
		{

			SqlParameter[] parameters = {
			};
			// Every row the procedure returns becomes a model.
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_EDUCATION_GetList", parameters, "ds");

            return GetList(ds);
		}

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IList<Model.V_EDUCATION> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strRealSQL;

            // Pages over [V_EDUCATION] with DM as the key column; the SQL text returned in
            // strRealSQL is discarded.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[V_EDUCATION]", null, pageSize, pageIndex,
                                            fldSort, sort, strCondition, "DM", false,
                                            out pageCount, out count, out strRealSQL);

            return GetList(ds);
        }

		#endregion  BasicMethod

        #region << 辅助方法 >>

        /// <summary>
        /// The column reads mirror the Add parameters: dates go through GetDateTime and BYZD3
        /// through GetInt. A column absent from the row makes the indexer throw.
        /// </summary>
        private Model.V_EDUCATION GetModel(DataRow r)
        {
            Model.V_EDUCATION m = new Model.V_EDUCATION();
            m.DM = SqlHelper.GetString(r["DM"]);
            m.MC = SqlHelper.GetString(r["MC"]);
            m.XTMR = SqlHelper.GetString(r["XTMR"]);
            m.QYBJ = SqlHelper.GetString(r["QYBJ"]);
            m.TYBJ = SqlHelper.GetString(r["TYBJ"]);
            m.NOTE = SqlHelper.GetString(r["NOTE"]);
            m.JDRQ = SqlHelper.GetDateTime(r["JDRQ"]);
            m.XGRQ = SqlHelper.GetDateTime(r["XGRQ"]);
            m.BYZD1 = SqlHelper.GetString(r["BYZD1"]);
            m.BYZD2 = SqlHelper.GetString(r["BYZD2"]);
            m.BYZD3 = SqlHelper.GetInt(r["BYZD3"]);
            m.BYZD4 = SqlHelper.GetString(r["BYZD4"]);
            m.BYZD5 = SqlHelper.GetDateTime(r["BYZD5"]);
            return m;
        }

        /// <summary>
        /// Reads only the first table; no rows gives an empty list, not null.
        /// </summary>
        private IList<Model.V_EDUCATION> GetList(DataSet ds)
        {
            List<Model.V_EDUCATION> list = new List<Model.V_EDUCATION>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                list.Add(GetModel(r));
            }
            return list;
        }

        #endregion << 辅助方法 >>
	}
}
