/*
 * Reads and writes USERPARAM rows with SQL text built in code rather than stored procedures, keyed
 * on UP_USERCODE, over the LocalSqlServer connection. Add, Update, Delete, Exists and GetModel use
 * parameterized statements and treat DateTime.MinValue and null strings as SQL NULL. The query
 * helpers build or accept raw SQL and run it through SqlHelper.Query. Those helpers and the paging
 * method turn every row of the first table into an entity through the private GetModel(DataRow).
 * Writes judge success from the row count that ExecuteSql returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using IDAL;
using DBUtility;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:USERPARAM
	/// </summary>
	public class USERPARAM:IUSERPARAM
	{
		public USERPARAM()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.USERPARAM model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [USERPARAM](");
			strSql.Append("[UP_USERCODE],[UP_PARAMTYPE],[UP_PARAM1],[UP_PARAM2],[UP_PARAM3],[UP_PARAM4],[UP_PARAM5],[UP_PARAM6],[UP_PARAM7],[UP_PARAM8])");
			strSql.Append(" values (");
			strSql.Append("@UP_USERCODE,@UP_PARAMTYPE,@UP_PARAM1,@UP_PARAM2,@UP_PARAM3,@UP_PARAM4,@UP_PARAM5,@UP_PARAM6,@UP_PARAM7,@UP_PARAM8)");
			// Values are assigned below by index, so array order must match those indexes, and
			// each name must match a placeholder in the statement.
			SqlParameter[] parameters = {
					new SqlParameter("@UP_USERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@UP_PARAMTYPE", SqlDbType.VarChar,3),
					new SqlParameter("@UP_PARAM1", SqlDbType.SmallInt),
					new SqlParameter("@UP_PARAM2", SqlDbType.SmallInt),
					new SqlParameter("@UP_PARAM3", SqlDbType.Int),
					new SqlParameter("@UP_PARAM4", SqlDbType.Int),
					new SqlParameter("@UP_PARAM5", SqlDbType.DateTime),
					new SqlParameter("@UP_PARAM6", SqlDbType.DateTime),
					new SqlParameter("@UP_PARAM7", SqlDbType.VarChar,20),
					new SqlParameter("@UP_PARAM8", SqlDbType.VarChar,20)};
			parameters[0].Value = model.UP_USERCODE;
			parameters[1].Value = model.UP_PARAMTYPE;
			// UP_PARAM1 and UP_PARAM2 are declared as SmallInt, which limits them to the range
			// -32768 through 32767.
			parameters[2].Value = model.UP_PARAM1;
			parameters[3].Value = model.UP_PARAM2;
			parameters[4].Value = model.UP_PARAM3;
			parameters[5].Value = model.UP_PARAM4;
			// DateTime.MinValue marks "no date": an unset DateTime on the model is written as NULL
			// instead of as that date.
			if (model.UP_PARAM5 != DateTime.MinValue)
				parameters[6].Value = model.UP_PARAM5;
			else
				parameters[6].Value = DBNull.Value;
			if (model.UP_PARAM6 != DateTime.MinValue)
				parameters[7].Value = model.UP_PARAM6;
			else
				parameters[7].Value = DBNull.Value;
			if (model.UP_PARAM7 != null)
				parameters[8].Value = model.UP_PARAM7;
			else
				parameters[8].Value = DBNull.Value;
			if (model.UP_PARAM8 != null)
				parameters[9].Value = model.UP_PARAM8;
			else
				parameters[9].Value = DBNull.Value;

			int rows=SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
			// On success the method returns the caller's UP_USERCODE as the key; when no row was
			// inserted it returns null.
			if (rows > 0)
			{
                return model.UP_USERCODE;
			}
			else
			{
                return null;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.USERPARAM model)
		{
			StringBuilder strSql=new StringBuilder();
			// Update overwrites every column except UP_USERCODE and writes NULL for unset dates
			// and strings, so it always replaces the whole row; the key itself cannot be changed
			// through Update.
			strSql.Append("update [USERPARAM] set ");
			strSql.Append("[UP_PARAMTYPE]=@UP_PARAMTYPE,");
			strSql.Append("[UP_PARAM1]=@UP_PARAM1,");
			strSql.Append("[UP_PARAM2]=@UP_PARAM2,");
			strSql.Append("[UP_PARAM3]=@UP_PARAM3,");
			strSql.Append("[UP_PARAM4]=@UP_PARAM4,");
			strSql.Append("[UP_PARAM5]=@UP_PARAM5,");
			strSql.Append("[UP_PARAM6]=@UP_PARAM6,");
			strSql.Append("[UP_PARAM7]=@UP_PARAM7,");
			strSql.Append("[UP_PARAM8]=@UP_PARAM8");
			strSql.Append(" where [UP_USERCODE]=@UP_USERCODE");
			SqlParameter[] parameters = {
					new SqlParameter("@UP_USERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@UP_PARAMTYPE", SqlDbType.VarChar,3),
					new SqlParameter("@UP_PARAM1", SqlDbType.SmallInt),
					new SqlParameter("@UP_PARAM2", SqlDbType.SmallInt),
					new SqlParameter("@UP_PARAM3", SqlDbType.Int),
					new SqlParameter("@UP_PARAM4", SqlDbType.Int),
					new SqlParameter("@UP_PARAM5", SqlDbType.DateTime),
					new SqlParameter("@UP_PARAM6", SqlDbType.DateTime),
					new SqlParameter("@UP_PARAM7", SqlDbType.VarChar,20),
					new SqlParameter("@UP_PARAM8", SqlDbType.VarChar,20)};
			parameters[0].Value = model.UP_USERCODE;
			parameters[1].Value = model.UP_PARAMTYPE;
			parameters[2].Value = model.UP_PARAM1;
			parameters[3].Value = model.UP_PARAM2;
			parameters[4].Value = model.UP_PARAM3;
			parameters[5].Value = model.UP_PARAM4;
			if (model.UP_PARAM5 != DateTime.MinValue)
				parameters[6].Value = model.UP_PARAM5;
			else
				parameters[6].Value = DBNull.Value;
			if (model.UP_PARAM6 != DateTime.MinValue)
				parameters[7].Value = model.UP_PARAM6;
			else
				parameters[7].Value = DBNull.Value;
			if (model.UP_PARAM7 != null)
				parameters[8].Value = model.UP_PARAM7;
			else
				parameters[8].Value = DBNull.Value;
			if (model.UP_PARAM8 != null)
				parameters[9].Value = model.UP_PARAM8;
			else
				parameters[9].Value = DBNull.Value;

			int rows=SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string UP_USERCODE)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Removes every row with this code; the method returns true if at least one row was
			// deleted.
			strSql.Append("delete [USERPARAM] ");
			strSql.Append(" where [UP_USERCODE]=@UP_USERCODE");
			SqlParameter[] parameters = {
					new SqlParameter("@UP_USERCODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = UP_USERCODE;

			int rows=SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string UP_USERCODE)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [USERPARAM]");
			strSql.Append(" where [UP_USERCODE]= @UP_USERCODE");
			SqlParameter[] parameters = {
					new SqlParameter("@UP_USERCODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = UP_USERCODE;

			// The count(1) query is handed to SqlHelper.Exists, which produces the boolean.
			return SqlHelper.Exists(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.USERPARAM GetModel(string UP_USERCODE)
		{
			
			StringBuilder strSql=new StringBuilder();
			// The statement uses "select *", so the row contains all ten columns that GetModel
			// reads.
			strSql.Append("select * from [USERPARAM] ");
			strSql.Append(" where [UP_USERCODE]=@UP_USERCODE");
			SqlParameter[] parameters = {
					new SqlParameter("@UP_USERCODE", SqlDbType.VarChar,20)			};
			parameters[0].Value = UP_USERCODE;

			
			DataSet ds = SqlHelper.Query(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
			// Only the first matching row is used; no match returns null.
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
        /// <summary>
        /// 获得查询数据
        /// </summary>
        public DataSet GetDataSet(string strSql)
        {
            // strSql runs exactly as given. When the result goes through GetList, its first table
            // must contain every column GetModel reads.
            return SqlHelper.Query(SqlHelper.LocalSqlServer, strSql);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.USERPARAM> GetList(string strSql)
        {
            return GetList(GetDataSet(strSql));
        }

        #region 根据条件获得查询数据
        /// <summary>
        /// 获得查询数据
        /// </summary>
        public DataSet GetDataSet(string strWhat, string strWhere, string strOrderby)
        {
            // The fragments are inserted exactly as given. Example: strWhat null, strWhere
            // "UP_PARAMTYPE='A'" and an empty strOrderby give "select * from [USERPARAM] where
            // UP_PARAMTYPE='A'".
            if (string.IsNullOrEmpty(strWhat))
                strWhat = "*";
            StringBuilder strSql = new StringBuilder("select " + strWhat + " from [USERPARAM]");
            if (!string.IsNullOrEmpty(strWhere))
                strSql.Append(" where " + strWhere);
            if (!string.IsNullOrEmpty(strOrderby))
                strSql.Append(" order by " + strOrderby);
            return SqlHelper.Query(SqlHelper.LocalSqlServer, strSql.ToString());
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.USERPARAM> GetList(string strWhat, string strWhere, string strOrderby)
        {
            // GetModel reads all ten columns, so strWhat must be empty or must name every one of
            // them; otherwise the missing column throws.
            return GetList(GetDataSet(strWhat, strWhere, strOrderby));
        }
        #endregion

        /// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IList<Model.USERPARAM> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
		{
			string strFldName;
			// Pages over [USERPARAM] with UP_USERCODE as the key column. pageCount and count are
			// returned to the caller, and the field-name output is dropped.
			DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer,"[USERPARAM]", null, pageSize, pageIndex, fldSort, sort, strCondition, "UP_USERCODE", false, out pageCount, out count, out strFldName);
			return GetList(ds);
		}
		
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		private Model.USERPARAM GetModel(DataRow r)
		{
			Model.USERPARAM model=new Model.USERPARAM();
			
				model.UP_USERCODE = SqlHelper.GetString(r["UP_USERCODE"]);
				model.UP_PARAMTYPE = SqlHelper.GetString(r["UP_PARAMTYPE"]);
				// The SmallInt columns are read with GetInt like the Int columns. Every column is
				// read by name, so a row that lacks any of the ten throws.
				model.UP_PARAM1 = SqlHelper.GetInt(r["UP_PARAM1"]);
				model.UP_PARAM2 = SqlHelper.GetInt(r["UP_PARAM2"]);
				model.UP_PARAM3 = SqlHelper.GetInt(r["UP_PARAM3"]);
				model.UP_PARAM4 = SqlHelper.GetInt(r["UP_PARAM4"]);
				model.UP_PARAM5 = SqlHelper.GetDateTime(r["UP_PARAM5"]);
				model.UP_PARAM6 = SqlHelper.GetDateTime(r["UP_PARAM6"]);
				model.UP_PARAM7 = SqlHelper.GetString(r["UP_PARAM7"]);
				model.UP_PARAM8 = SqlHelper.GetString(r["UP_PARAM8"]);
			return model;

		}

		/// <summary>
		/// 将数据集转换为实体列表
		/// </summary>
		private IList<Model.USERPARAM> GetList(DataSet ds)
		{
			IList<Model.USERPARAM> list = new List<Model.USERPARAM>();
			// An empty first table yields an empty list, not null.
			foreach(DataRow r in ds.Tables[0].Rows)
			{
				list.Add(GetModel(r));
			}
			return list;
		}

		#endregion  BasicMethod
	}
}
