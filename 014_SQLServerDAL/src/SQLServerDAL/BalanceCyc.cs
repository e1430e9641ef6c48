/*
 * Reads and writes rows of the [BalanceCyc] table, keyed by a string BC_ID that the caller
 * supplies, and also runs two stored procedures and a batch of statements inside one transaction.
 * Single-row methods build parameterised SQL and pass it to SqlHelper with the
 * SqlHelper.LocalSqlServer connection. List methods get a DataSet from SqlHelper.Query or
 * SqlHelper.PageList and hand it to the private GetList(DataSet), which maps each row through
 * GetModel(DataRow). The class keeps no state, so its methods can be called in any order.
 * InsertListWithTran opens its own connection and runs its statements through DBHelper rather than
 * SqlHelper.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using IDAL;
using DBUtility;//Please add references
using System.Collections.Generic;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:BalanceCyc
	/// </summary>
	public class BalanceCyc:IBalanceCyc
	{
		public BalanceCyc()
		{}

		#region  BasicMethod

		#region  ExtensionMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.BalanceCyc model)
        {
            // The column list, the placeholder list and the parameters array all follow the same
            // seven-column order, and the values below are set by array index, so adding or moving
            // a column means changing all three together.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into [BalanceCyc](");
            strSql.Append("[BC_ID],[BC_AddDate],[BC_Creator],[BYZD1],[BYZD2],[BYZD3],[BYZD4])");
            strSql.Append(" values (");
            strSql.Append("@BC_ID,@BC_AddDate,@BC_Creator,@BYZD1,@BYZD2,@BYZD3,@BYZD4)");
            SqlParameter[] parameters = {
					new SqlParameter("@BC_ID", System.Data.SqlDbType.VarChar,100),
					new SqlParameter("@BC_AddDate", System.Data.SqlDbType.DateTime),
					new SqlParameter("@BC_Creator", System.Data.SqlDbType.VarChar,100),
					new SqlParameter("@BYZD1", System.Data.SqlDbType.DateTime),
					new SqlParameter("@BYZD2", System.Data.SqlDbType.VarChar,100),
					new SqlParameter("@BYZD3", System.Data.SqlDbType.Int,4),
					new SqlParameter("@BYZD4", System.Data.SqlDbType.Int,4)};
            // BC_ID is not generated by the database: the caller must fill it in before Add, and
            // that same value is what Add returns on success.
            parameters[0].Value = model.BC_ID;
            parameters[1].Value = model.BC_AddDate;
            parameters[2].Value = model.BC_Creator;
            parameters[3].Value = model.BYZD1;
            // Only BYZD2 is turned into DBNull when it is null; the other fields are assigned as
            // they are.
            if (model.BYZD2 != null)
                parameters[4].Value = model.BYZD2;
            else
                parameters[4].Value = DBNull.Value;
            parameters[5].Value = model.BYZD3;
            parameters[6].Value = model.BYZD4;

			int rows=SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
			// When no row is inserted the method returns null instead of an id, so callers detect
			// success by a non-null result.
			if (rows > 0)
			{
				return model.BC_ID;
			}
			else
			{
				return null;
			}
		}
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.BalanceCyc model)
        {
            // Every non-key column is overwritten from the model, so the model passed in must hold
            // the current values of any fields that should not change.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [BalanceCyc] set ");
            strSql.Append("[BC_AddDate]=@BC_AddDate,");
            strSql.Append("[BC_Creator]=@BC_Creator,");
            strSql.Append("[BYZD1]=@BYZD1,");
            strSql.Append("[BYZD2]=@BYZD2,");
            strSql.Append("[BYZD3]=@BYZD3,");
            strSql.Append("[BYZD4]=@BYZD4");
            strSql.Append(" where [BC_ID]=@BC_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@BC_ID", System.Data.SqlDbType.VarChar,100),
					new SqlParameter("@BC_AddDate", System.Data.SqlDbType.DateTime),
					new SqlParameter("@BC_Creator", System.Data.SqlDbType.VarChar,100),
					new SqlParameter("@BYZD1", System.Data.SqlDbType.DateTime),
					new SqlParameter("@BYZD2", System.Data.SqlDbType.VarChar,100),
					new SqlParameter("@BYZD3", System.Data.SqlDbType.Int,4),
					new SqlParameter("@BYZD4", System.Data.SqlDbType.Int,4)};
            parameters[0].Value = model.BC_ID;
            parameters[1].Value = model.BC_AddDate;
            parameters[2].Value = model.BC_Creator;
            parameters[3].Value = model.BYZD1;
            if (model.BYZD2 != null)
                parameters[4].Value = model.BYZD2;
            else
                parameters[4].Value = DBNull.Value;
            parameters[5].Value = model.BYZD3;
            parameters[6].Value = model.BYZD4;

            // Returns true when at least one row matched BC_ID; an id that matches no row gives
            // false.
            return SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer, strSql.ToString(), parameters) > 0;
        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string BC_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete [BalanceCyc] ");
			strSql.Append(" where [BC_ID]=@BC_ID");
			SqlParameter[] parameters = {
					new SqlParameter("@BC_ID", System.Data.SqlDbType.VarChar,100)			};
			parameters[0].Value = BC_ID;

			return SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer,strSql.ToString(),parameters)>0;
		}


        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string BC_ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from [BalanceCyc]");
            strSql.Append(" where [BC_ID]= @BC_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@BC_ID", System.Data.SqlDbType.VarChar,100)			};
            parameters[0].Value = BC_ID;

            // The count(1) query goes to SqlHelper.Exists, and its bool result is returned as is.
            return SqlHelper.Exists(SqlHelper.LocalSqlServer, strSql.ToString(), parameters);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.BalanceCyc GetModel(string BC_ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from [BalanceCyc] ");
            strSql.Append(" where [BC_ID]=@BC_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@BC_ID", System.Data.SqlDbType.VarChar,100)			};
            parameters[0].Value = BC_ID;

            DataSet ds = SqlHelper.Query(SqlHelper.LocalSqlServer, strSql.ToString(), parameters);
            // Only the first row is used; when nothing matches, the method returns null.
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
		public DataSet GetDataSet(string strSql)
		{
			// Runs the caller's full SQL text exactly as given, with no parameters.
			return SqlHelper.Query(SqlHelper.LocalSqlServer,strSql);
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.BalanceCyc> GetList(string strSql)
        {
            // The query must return all seven BalanceCyc columns by name, because
            // GetModel(DataRow) reads each one of them.
            return GetList(GetDataSet(strSql));
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetDataSet(string strWhat,string strWhere,string strOrderby)
		{
			StringBuilder strSql=new StringBuilder();
			// A null or empty column list becomes "*", and WHERE and ORDER BY are added only when
			// given; all three pieces are inserted as raw SQL text. For example (null, "BYZD3=1",
			// "BC_AddDate desc") builds: select * from [BalanceCyc] where BYZD3=1 order by
			// BC_AddDate desc.
			if(string.IsNullOrEmpty(strWhat))
				strWhat="*";
			strSql.Append("select "+strWhat+" from [BalanceCyc]");
			if(!string.IsNullOrEmpty(strWhere))
				strSql.Append(" where "+strWhere);
			if(!string.IsNullOrEmpty(strOrderby))
				strSql.Append(" order by "+strOrderby);
			return SqlHelper.Query(SqlHelper.LocalSqlServer,strSql.ToString());
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.BalanceCyc> GetList(string strWhat, string strWhere, string strOrderby)
        {
            // A strWhat that leaves out any column makes GetModel(DataRow) fail on the first
            // column it cannot find.
            return GetList(GetDataSet(strWhat, strWhere, strOrderby));
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IList<Model.BalanceCyc> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string sqlCount;
            // BC_ID is the key column given to PageList; pageCount and count come back through the
            // out parameters, and the count SQL text is discarded.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[BalanceCyc]", null, pageSize, pageIndex, fldSort, sort, strCondition, "BC_ID", false, out pageCount, out count, out sqlCount);
            return GetList(ds);
        }

        #region private method

        /// <summary>
        /// Each column is converted with SqlHelper's GetString, GetDateTime or GetInt, matching the
        /// types declared for the parameters in Add and Update.
        /// </summary>
        private Model.BalanceCyc GetModel(DataRow r)
        {
            Model.BalanceCyc obj = new Model.BalanceCyc();
            obj.BC_ID = SqlHelper.GetString(r["BC_ID"]);
            obj.BC_AddDate = SqlHelper.GetDateTime(r["BC_AddDate"]);
            obj.BC_Creator = SqlHelper.GetString(r["BC_Creator"]);
            obj.BYZD1 = SqlHelper.GetDateTime(r["BYZD1"]);
            obj.BYZD2 = SqlHelper.GetString(r["BYZD2"]);
            obj.BYZD3 = SqlHelper.GetInt(r["BYZD3"]);
            obj.BYZD4 = SqlHelper.GetInt(r["BYZD4"]);
            return obj;
        }

        private IList<Model.BalanceCyc> GetList(DataSet ds)
        {
            List<Model.BalanceCyc> objs = new List<Model.BalanceCyc>();
            // Only the first table of the DataSet is read; an empty table gives an empty list, not
            // null.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                objs.Add(GetModel(r));
            }
            return objs;
        }

        #endregion
        #endregion  ExtensionMethod



		#endregion  BasicMethod

        #region  ExtensionMethod
        /// <summary>
        /// 获得废结算表列表
        /// </summary>
        /// <returns>废结算表列表(时间：DataSet)</returns>
        public DataSet GetDayEndList()
        {
            // Runs the stored procedure with no parameters and returns its DataSet, whose table is
            // named "ds", unchanged.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_BalanceCyc_GetDayEndList", null, "ds");
            return ds;
        } 

        /// <summary>
        /// 获得指定结算日的订单列表
        /// </summary>
        /// <param name="DayEndDate">结算日</param>
        /// <returns>订单列表</returns>
        public DataSet GetDayEndOrderList(string DayEndDate)
        {
            SqlParameter[] parameters = { 
                new SqlParameter("@JieSuanDate",System.Data.SqlDbType.VarChar,50)};
            // The day is passed as a string of up to 50 characters, not as a DateTime, so no date
            // conversion happens here.
            parameters[0].Value = DayEndDate;
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_GetDayEndOrder", parameters, "ds");
            return ds;
        }

        /// <summary>
        /// 用事务执行多条sql语句
        /// </summary>
        /// <param name="l">需要执行的sql集合(sqlstring集合)</param>
        /// <returns></returns>
        public bool InsertListWithTran(List<string> l)
        {
            // All statements run on one connection inside one transaction, so either all of them
            // are committed or none are.
            using (SqlConnection cn = new SqlConnection(SqlHelper.LocalSqlServer))
            {
                cn.Open();

                SqlTransaction tran = cn.BeginTransaction();
                bool flagTran = true;
                try
                {
                    foreach (string str in l)
                    {
                        // A statement that affects no rows counts as a failure: the loop stops
                        // there and the whole batch is rolled back. For a list of three where the
                        // second statement changes 0 rows, the third never runs and the first is
                        // undone.
                        int rows = DBHelper.ExecuteNonQuery(tran, str);
                        if (!(rows >= 1))
                        {
                            flagTran = false;
                            break;
                        }
                    }
                    // An empty list skips the loop and leaves flagTran true, so an empty
                    // transaction is committed and the method returns true.
                    if (flagTran)
                    {
                        tran.Commit();
                        return true;
                    }
                    else
                    {
                        tran.Rollback();
                        return false;
                    }
                }
                catch (Exception)
                {
                    // Any exception is caught after the rollback and reported only as false; the
                    // using block still closes the connection.
                    tran.Rollback();
                    return false;
                }

            }      
        }

        #endregion  ExtensionMethod
	}
}
