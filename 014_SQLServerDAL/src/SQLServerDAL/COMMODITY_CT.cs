/*
 * Reads and writes rows of the COMMODITY_CT table, which pairs a CCT_CMODCODE key with a
 * CCT_COMDTYPECODE, through SqlHelper on the LocalSqlServer connection. Single-row methods build
 * parameterized SQL keyed on CCT_CMODCODE. List methods either run a stored procedure, assemble a
 * select from caller-supplied fragments, or page through SqlHelper.PageList. Rows become
 * Model.COMMODITY_CT objects through the private GetModel(DataRow), which both GetModel(string)
 * and the DataSet-to-list converter call. No instance state is kept, so each call builds its own
 * command and parameters.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using IDAL;
using DBUtility;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:COMMODITY_CT
	/// </summary>
	public class COMMODITY_CT
	{
		/// <summary>
		/// Holds no fields, so any instance can serve any number of calls.
		/// </summary>
		public COMMODITY_CT()
		{}
		#region  BasicMethod


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.COMMODITY_CT model)
		{
			// Inserts both columns as one row, with no check that the key is already present.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [COMMODITY_CT](");
			strSql.Append("[CCT_CMODCODE],[CCT_COMDTYPECODE])");
			strSql.Append(" values (");
			strSql.Append("@CCT_CMODCODE,@CCT_COMDTYPECODE)");
			SqlParameter[] parameters = {
					new SqlParameter("@CCT_CMODCODE", SqlDbType.VarChar,20),
					new SqlParameter("@CCT_COMDTYPECODE", SqlDbType.VarChar,20)};
			// Values are bound by array position, so the order here must match the parameter
			// declarations above; each is declared as VarChar of length 20.
			parameters[0].Value = model.CCT_CMODCODE;
			parameters[1].Value = model.CCT_COMDTYPECODE;

			// A positive result from ExecuteSql counts as success and hands back the model's own
			// key; anything else yields null, so callers test the return for null.
			if (SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer, strSql.ToString(),parameters)>0)
			{
				return model.CCT_CMODCODE;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.COMMODITY_CT model)
		{
			// Only the type code is changed; the key selects the row and is never rewritten.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [COMMODITY_CT] set ");
			strSql.Append("[CCT_COMDTYPECODE]=@CCT_COMDTYPECODE");
			strSql.Append(" where [CCT_CMODCODE]=@CCT_CMODCODE");
			SqlParameter[] parameters = {
					new SqlParameter("@CCT_CMODCODE", SqlDbType.VarChar,20),
					new SqlParameter("@CCT_COMDTYPECODE", SqlDbType.VarChar,20)};
			parameters[0].Value = model.CCT_CMODCODE;
			parameters[1].Value = model.CCT_COMDTYPECODE;

			// Returns false when no row carries the key, so an unknown code is reported rather
			// than inserted.
			return SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer, strSql.ToString(),parameters) > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string CCT_CMODCODE)
		{
			
			// Removes every row whose key matches, and reports true if SqlHelper's result is above
			// zero.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete [COMMODITY_CT] ");
			strSql.Append(" where [CCT_CMODCODE]=@CCT_CMODCODE");
			SqlParameter[] parameters = {
					new SqlParameter("@CCT_CMODCODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = CCT_CMODCODE;

			return SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer, strSql.ToString(),parameters) > 0;
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string CCT_CMODCODE)
		{
			StringBuilder strSql=new StringBuilder();
			// The count(1) result is interpreted by SqlHelper.Exists.
			strSql.Append("select count(1) from [COMMODITY_CT]");
			strSql.Append(" where [CCT_CMODCODE]= @CCT_CMODCODE");
			SqlParameter[] parameters = {
					new SqlParameter("@CCT_CMODCODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = CCT_CMODCODE;

		return SqlHelper.Exists(SqlHelper.LocalSqlServer, strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.COMMODITY_CT GetModel(string CCT_CMODCODE)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from [COMMODITY_CT] ");
			strSql.Append(" where [CCT_CMODCODE]=@CCT_CMODCODE");
			SqlParameter[] parameters = {
					new SqlParameter("@CCT_CMODCODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = CCT_CMODCODE;

			DataSet ds= SqlHelper.Query(SqlHelper.LocalSqlServer, strSql.ToString(),parameters);
			// If several rows share the key, only the first returned row is mapped; no match gives
			// null.
			if(ds.Tables[0].Rows.Count>0)
			{
				DataRow dr = ds.Tables[0].Rows[0];
				return GetModel(dr);
			}
			else
			{
				return null;
			}
		}


        #region 修改添加

        /// <summary>
        /// 检索所有商品属性名
        /// </summary>
        public DataSet GetDataSet(string spdm)
        {
            // Passes the code as @CCT_CMODCODE to a stored procedure and names the resulting table
            // "ds".
            SqlParameter[] parameters = {
					SqlHelper.MakeInParam("@CCT_CMODCODE",   SqlDbType.VarChar, 20, spdm)};

            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "P_SHANGPIN_COLUMN_LIST_BYSPDM", parameters, "ds");
        }
        /// <summary>
        /// Same result as GetDataSet(string).
        /// </summary>
        public DataSet GetList(string SPDM)
        {
            return GetDataSet(SPDM);
        }

        /// <summary>
        /// 检索所有不带分页的记录
        /// </summary>
        /// <param name="strWhat">检索指定字段，为空表示*</param>
        /// <param name="strWhere">条件字符串</param>
        /// <param name="strOrderby">排序字符串</param>
        /// <returns>返回数据集</returns>
        public DataSet GetDataSet(string strWhat, string strWhere, string strOrderby)
        {
            // A null or empty field list falls back to every column, so GetDataSet(null,
            // "CCT_COMDTYPECODE='A'", null) runs select * from [COMMODITY_CT] where
            // CCT_COMDTYPECODE='A'.
            if (string.IsNullOrEmpty(strWhat))
                strWhat = "*";
            StringBuilder strSql = new StringBuilder("select " + strWhat + " from [COMMODITY_CT]");
            // The where and order by fragments are appended verbatim, so they must be valid SQL
            // text on their own.
            if (!string.IsNullOrEmpty(strWhere))
                strSql.Append(" where " + strWhere);
            if (!string.IsNullOrEmpty(strOrderby))
                strSql.Append(" order by " + strOrderby);
            return SqlHelper.Query(SqlHelper.LocalSqlServer, strSql.ToString());
        }

        /// <summary>
        /// 检索所有不带分页的记录
        /// </summary>
        /// <param name="strWhat">检索指定字段，为空表示*</param>
        /// <param name="strWhere">条件字符串</param>
        /// <param name="strOrderby">排序字符串</param>
        /// <returns>返回数据集</returns>
        public DataSet GetList(string strWhat, string strWhere, string strOrderby)
        {
            return GetDataSet(strWhat, strWhere, strOrderby);
        }

        /// <summary>
        /// 分页检索
        /// </summary>
        /// <param name="pageSize">每页页面大小</param>
        /// <param name="pageIndex">当前页码数</param>
        /// <param name="fldSort">排序字段名</param>
        /// <param name="sort">是否降序</param>
        /// <param name="strCondition">检索条件</param>
        /// <param name="pageCount">返回总页数</param>
        /// <param name="count">返回总行数</param>
        /// <returns>返回对象列表</returns>
        public IList<Model.COMMODITY_CT> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string sSQL;
            // PageList gets the table, a null field list, and CCT_CMODCODE as the key column; it
            // fills pageCount and count, and the generated SQL text in sSQL is dropped.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[COMMODITY_CT]", null, pageSize, pageIndex, fldSort, sort, strCondition, "CCT_CMODCODE", false, out pageCount, out count, out sSQL);
            return GetList(ds);
        }

        /// <summary>
        /// 数据行转到对象实体
        /// </summary>
        /// <param name="r">数据行</param>
        private Model.COMMODITY_CT GetModel(DataRow r)
        {
            Model.COMMODITY_CT model = new Model.COMMODITY_CT();
            // Each column value goes through SqlHelper.GetString before being stored on the model.
            model.CCT_CMODCODE = SqlHelper.GetString(r["CCT_CMODCODE"]);
            model.CCT_COMDTYPECODE = SqlHelper.GetString(r["CCT_COMDTYPECODE"]);
            return model;
        }



        /// <summary>
        /// 数据集转到对象列表
        /// </summary>
        /// <param name="ds">数据集</param>
        private IList<Model.COMMODITY_CT> GetList(DataSet ds)
        {
            // An empty first table produces an empty list, not null.
            List<Model.COMMODITY_CT> modelList = new List<Model.COMMODITY_CT>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                modelList.Add(GetModel(r));
            }
            return modelList;
        }

        /// <summary>
        /// Returns only how many rows the procedure yields for the type code, so callers can test
        /// for a value above zero.
        /// </summary>
        public int SP_COMMODITY_CT_GetByCOMDTYPECODE(string id)
        {
            SqlParameter[] parameters = {
					SqlHelper.MakeInParam("@COMDTYPECODE",   SqlDbType.VarChar, 20, id)};
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_COMMODITY_CT_GetByCOMDTYPECODE", parameters, "tbl").Tables[0].Rows.Count;
        }

        /// <summary>
        /// Same counting approach, keyed on the commodity code instead.
        /// </summary>
        public int SP_COMMODITY_CT_GetByCMODCODE(string id)
        {
            SqlParameter[] parameters = {
					SqlHelper.MakeInParam("@CMODCODE",   SqlDbType.VarChar, 20, id)};
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_COMMODITY_CT_GetByCMODCODE", parameters, "tbl").Tables[0].Rows.Count;
        }

		#endregion

		#endregion
	}
}
