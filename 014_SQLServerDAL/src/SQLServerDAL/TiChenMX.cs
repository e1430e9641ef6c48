/*
 * Provides SQL Server data access for the TiChenMX table, mapping its rows to and from
 * Model.TiChenMX objects. Each public method builds a SQL statement, sends it through SqlHelper on
 * the LocalSqlServer connection, and either returns a scalar or status or turns the result rows
 * into models. Every row-returning path ends in the private GetModel(DataRow), reached directly or
 * through the private GetList(DataSet). The transactional Add overload runs the same insert
 * through DBHelper on a transaction the caller supplies, so the insert can commit or roll back
 * together with the caller's other work.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Model;
using System.Collections.Generic;
using IDAL;
using DBUtility;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:提成明细
	/// </summary>
    public class TiChenMX :ITiChenMX
    { 
		#region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.TiChenMX model)
        {
            // TCMX_ID is left out of the column list, and the appended select @@Identity returns
            // the key created by this insert. GetSingle reads that scalar, and GetInt converts it
            // into the method's return value.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into [TiChenMX](");
            strSql.Append("[TC_ID],[TC_QiShu],[APP_Money],[BYZD1],[BYZD2],[BYZD3],[BYZD4],[BYZD5],[BYZD6])");
            strSql.Append(" values (");
            strSql.Append("@TC_ID,@TC_QiShu,@APP_Money,@BYZD1,@BYZD2,@BYZD3,@BYZD4,@BYZD5,@BYZD6)");
            strSql.Append(";select @@Identity");
            // Values are assigned below by array index, so the order here must match those
            // assignments: index 0 is TC_ID and index 8 is BYZD6.
            SqlParameter[] parameters = {
					new SqlParameter("@TC_ID", SqlDbType.Int),
					new SqlParameter("@TC_QiShu", SqlDbType.VarChar,100),
					new SqlParameter("@APP_Money", SqlDbType.Decimal),
					new SqlParameter("@BYZD1", SqlDbType.Decimal),
					new SqlParameter("@BYZD2", SqlDbType.Decimal),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,100),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,100),
					new SqlParameter("@BYZD5", SqlDbType.Int),
					new SqlParameter("@BYZD6", SqlDbType.Int)};
            parameters[0].Value = model.TC_ID;
            parameters[1].Value = model.TC_QiShu;
            parameters[2].Value = model.APP_Money;
            parameters[3].Value = model.BYZD1;
            parameters[4].Value = model.BYZD2;
            // A SqlParameter whose Value is null counts as not supplied and makes the command
            // fail, so a null BYZD3 or BYZD4 is sent as DBNull and stored as NULL.
            if (model.BYZD3 != null)
                parameters[5].Value = model.BYZD3;
            else
                parameters[5].Value = DBNull.Value;
            if (model.BYZD4 != null)
                parameters[6].Value = model.BYZD4;
            else
                parameters[6].Value = DBNull.Value;
            parameters[7].Value = model.BYZD5;
            parameters[8].Value = model.BYZD6;

            return SqlHelper.GetInt(SqlHelper.GetSingle(SqlHelper.LocalSqlServer, strSql.ToString(), parameters));
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.TiChenMX model)
        {
            // Overwrites all nine data columns of the row whose TCMX_ID matches, so the model must
            // carry every field, not only the ones that changed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [TiChenMX] set ");
            strSql.Append("[TC_ID]=@TC_ID,");
            strSql.Append("[TC_QiShu]=@TC_QiShu,");
            strSql.Append("[APP_Money]=@APP_Money,");
            strSql.Append("[BYZD1]=@BYZD1,");
            strSql.Append("[BYZD2]=@BYZD2,");
            strSql.Append("[BYZD3]=@BYZD3,");
            strSql.Append("[BYZD4]=@BYZD4,");
            strSql.Append("[BYZD5]=@BYZD5,");
            strSql.Append("[BYZD6]=@BYZD6");
            strSql.Append(" where [TCMX_ID]=@TCMX_ID");
            // @TCMX_ID comes first here, so each data parameter sits one index higher than in Add:
            // for example, BYZD3 is index 6 here but index 5 in Add.
            SqlParameter[] parameters = {
					new SqlParameter("@TCMX_ID", SqlDbType.Int),
					new SqlParameter("@TC_ID", SqlDbType.Int),
					new SqlParameter("@TC_QiShu", SqlDbType.VarChar,100),
					new SqlParameter("@APP_Money", SqlDbType.Decimal),
					new SqlParameter("@BYZD1", SqlDbType.Decimal),
					new SqlParameter("@BYZD2", SqlDbType.Decimal),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,100),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,100),
					new SqlParameter("@BYZD5", SqlDbType.Int),
					new SqlParameter("@BYZD6", SqlDbType.Int)};
            parameters[0].Value = model.TCMX_ID;
            parameters[1].Value = model.TC_ID;
            parameters[2].Value = model.TC_QiShu;
            parameters[3].Value = model.APP_Money;
            parameters[4].Value = model.BYZD1;
            parameters[5].Value = model.BYZD2;
            if (model.BYZD3 != null)
                parameters[6].Value = model.BYZD3;
            else
                parameters[6].Value = DBNull.Value;
            if (model.BYZD4 != null)
                parameters[7].Value = model.BYZD4;
            else
                parameters[7].Value = DBNull.Value;
            parameters[8].Value = model.BYZD5;
            parameters[9].Value = model.BYZD6;

            // When no row has the given TCMX_ID, zero rows are affected and the method returns
            // false instead of throwing.
            int rows = SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer, strSql.ToString(), parameters);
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
        public bool Delete(int TCMX_ID)
        {

            // Removes at most the rows matching TCMX_ID. An unknown id affects zero rows and
            // yields false.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete [TiChenMX] ");
            strSql.Append(" where [TCMX_ID]=@TCMX_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@TCMX_ID", SqlDbType.Int)
			};
            parameters[0].Value = TCMX_ID;

            int rows = SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer, strSql.ToString(), parameters);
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
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Hands the bracketed column and table names to SqlHelper.GetMaxID, which computes the
            // value.
            return SqlHelper.GetMaxID(SqlHelper.LocalSqlServer, "[TCMX_ID]", "[TiChenMX]");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int TCMX_ID)
        {
            // count(1) over the key filter; SqlHelper.Exists turns that count into the boolean
            // result.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from [TiChenMX]");
            strSql.Append(" where [TCMX_ID]= @TCMX_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@TCMX_ID", SqlDbType.Int)
			};
            parameters[0].Value = TCMX_ID;

            return SqlHelper.Exists(SqlHelper.LocalSqlServer, strSql.ToString(), parameters);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.TiChenMX GetModel(int TCMX_ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from [TiChenMX] ");
            strSql.Append(" where [TCMX_ID]=@TCMX_ID");
            SqlParameter[] parameters = {
					new SqlParameter("@TCMX_ID", SqlDbType.Int)
			};
            parameters[0].Value = TCMX_ID;

            DataSet ds = SqlHelper.Query(SqlHelper.LocalSqlServer, strSql.ToString(), parameters);
            // Only the first row is mapped. If no row matches, the method returns null, so callers
            // must check for null before using the result.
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
        public DataSet GetDataSet(string strSql)
        {
            // Runs the caller's complete SQL text unchanged. GetList(string) then maps Tables[0]
            // of the result, so that statement must return every column GetModel(DataRow) reads.
            return SqlHelper.Query(SqlHelper.LocalSqlServer, strSql);
        }

        public IList<Model.TiChenMX> GetList(string strSql)
        {
            return GetList(GetDataSet(strSql));
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetDataSet(string strWhat, string strWhere, string strOrderby)
        {
            // Example: strWhat empty, strWhere "TC_ID=5" and strOrderby "TC_QiShu" produce "select
            // * from [TiChenMX] where TC_ID=5 order by TC_QiShu". The where and order by clauses
            // are added only when non-empty, and their text is inserted as given.
            if (string.IsNullOrEmpty(strWhat)) strWhat = "*";
            StringBuilder strSql = new StringBuilder("select " + strWhat + " from [TiChenMX]");
            if (!string.IsNullOrEmpty(strWhere)) strSql.Append(" where " + strWhere);
            if (!string.IsNullOrEmpty(strOrderby)) strSql.Append(" order by " + strOrderby);
            return SqlHelper.Query(SqlHelper.LocalSqlServer, strSql.ToString());
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.TiChenMX> GetList(string strWhat, string strWhere, string strOrderby)
        {
            // GetModel(DataRow) reads all ten columns by name, and the DataRow indexer throws for
            // a missing column. A strWhat naming fewer columns therefore works for GetDataSet but
            // not for this overload.
            return GetList(GetDataSet(strWhat, strWhere, strOrderby));
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.TiChenMX> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            // PageList also reports its field list through this out parameter, which is not used
            // afterwards.
            string strGetFields;
            // The page of rows comes back in a DataSet, with pageCount and count set through the
            // out parameters, paged and keyed on TCMX_ID.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[TiChenMX]", null, pageSize, pageIndex, fldSort, sort, strCondition, "TCMX_ID", false, out pageCount, out count, out strGetFields);
            return GetList(ds);
        }

        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        private Model.TiChenMX GetModel(DataRow r)
        {
            // Each column value passes through a SqlHelper converter matching the model property's
            // type: int for ids and BYZD5/6, decimal for the money fields, string for the rest.
            Model.TiChenMX model = new Model.TiChenMX();
            model.TCMX_ID = SqlHelper.GetInt(r["TCMX_ID"]);
            model.TC_ID = SqlHelper.GetInt(r["TC_ID"]);
            model.TC_QiShu = SqlHelper.GetString(r["TC_QiShu"]);
            model.APP_Money = SqlHelper.GetDecimal(r["APP_Money"]);
            model.BYZD1 = SqlHelper.GetDecimal(r["BYZD1"]);
            model.BYZD2 = SqlHelper.GetDecimal(r["BYZD2"]);
            model.BYZD3 = SqlHelper.GetString(r["BYZD3"]);
            model.BYZD4 = SqlHelper.GetString(r["BYZD4"]);
            model.BYZD5 = SqlHelper.GetInt(r["BYZD5"]);
            model.BYZD6 = SqlHelper.GetInt(r["BYZD6"]);
            return model;
        }

        private IList<Model.TiChenMX> GetList(DataSet ds)
        {
            // Only the first table of the DataSet is read. A query that returns no rows gives an
            // empty list, not null.
            IList<Model.TiChenMX> list = new List<Model.TiChenMX>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                list.Add(GetModel(r));
            }
            return list;
        }

        #endregion  BasicMethod



        #region  ExtensionMethod
        /// <summary>
        /// Uses the same SQL, parameters and DBNull handling as the plain Add. The only difference
        /// is that it runs inside the caller's transaction, so the caller commits, rolls back and
        /// disposes it.
        /// </summary>
        public int Add(SqlTransaction tran, Model.TiChenMX model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into [TiChenMX](");
            strSql.Append("[TC_ID],[TC_QiShu],[APP_Money],[BYZD1],[BYZD2],[BYZD3],[BYZD4],[BYZD5],[BYZD6])");
            strSql.Append(" values (");
            strSql.Append("@TC_ID,@TC_QiShu,@APP_Money,@BYZD1,@BYZD2,@BYZD3,@BYZD4,@BYZD5,@BYZD6)");
            strSql.Append(";select @@Identity");
            SqlParameter[] parameters = {
					new SqlParameter("@TC_ID", SqlDbType.Int),
					new SqlParameter("@TC_QiShu", SqlDbType.VarChar,100),
					new SqlParameter("@APP_Money", SqlDbType.Decimal),
					new SqlParameter("@BYZD1", SqlDbType.Decimal),
					new SqlParameter("@BYZD2", SqlDbType.Decimal),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,100),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,100),
					new SqlParameter("@BYZD5", SqlDbType.Int),
					new SqlParameter("@BYZD6", SqlDbType.Int)};
            parameters[0].Value = model.TC_ID;
            parameters[1].Value = model.TC_QiShu;
            parameters[2].Value = model.APP_Money;
            parameters[3].Value = model.BYZD1;
            parameters[4].Value = model.BYZD2;
            if (model.BYZD3 != null)
                parameters[5].Value = model.BYZD3;
            else
                parameters[5].Value = DBNull.Value;
            if (model.BYZD4 != null)
                parameters[6].Value = model.BYZD4;
            else
                parameters[6].Value = DBNull.Value;
            parameters[7].Value = model.BYZD5;
            parameters[8].Value = model.BYZD6;

            // ExecuteScalar on the transaction returns the @@Identity value, and GetInt converts
            // it to the new TCMX_ID.
            return SqlHelper.GetInt(DBHelper.ExecuteScalar(tran, strSql.ToString(), parameters, CommandType.Text));
        }
        #endregion  ExtensionMethod
    }
}
