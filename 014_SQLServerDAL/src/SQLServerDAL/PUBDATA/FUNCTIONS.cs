/*
 * Reads and writes rows of the [FUNCTIONS] table keyed on FUNC_CODE, mostly with inline
 * parameterized SQL run through SqlHelper against SqlHelper.LocalSqlServer. Add, Update and Delete
 * report success when ExecuteSql returns a positive row count, while Exists and GetModel query by
 * the same key. Several GetDataSet and GetList overloads take caller-written SQL or fragments, and
 * every list result passes through the private GetList(DataSet) and GetModel(DataRow) mappers. The
 * custom region calls the GetDM, ADDLSH and SP_FUNCTIONS_GetAllFunctions procedures, with one
 * ADDLSH overload running inside a caller's SqlTransaction through DBHelper.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using IDAL;
using DBUtility;
using System.Collections.Generic;
using System.Collections;
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:FUNCTIONS
	/// </summary>
	public class FUNCTIONS:IFUNCTIONS
	{
        /// <summary>
        /// Holds no fields; every method builds its own SQL and parameters per call.
        /// </summary>
        public FUNCTIONS()
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model">模板层</param>
        /// <returns>增加后的ID 表主键</returns>
        public string Add(Model.FUNCTIONS model)
        {
            // The insert lists seven columns and leaves out FUNC_LEAF and FUNC_STOP, so their
            // values come from the table definition; Update is the only method here that writes
            // them.
            StringBuilder strSql = new StringBuilder();

            strSql.Append("insert into [FUNCTIONS](");
            strSql.Append("[FUNC_CODE],[FUNC_NAME],[FUNC_URL],[FUNC_FATHERCODE],[FUNC_LEVEL],[FUNC_FIELD1],[FUNC_FIELD2])");
            strSql.Append(" values (");
            strSql.Append("@FUNC_CODE,@FUNC_NAME,@FUNC_URL,@FUNC_FATHERCODE,@FUNC_LEVEL,@FUNC_FIELD1,@FUNC_FIELD2)");

            // The index positions used below must match this array order, and each declared size
            // bounds the value sent for that column.
            SqlParameter[] parameters = {
					new SqlParameter("@FUNC_CODE", SqlDbType.VarChar,15),
					new SqlParameter("@FUNC_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@FUNC_URL", SqlDbType.VarChar,200),
					new SqlParameter("@FUNC_FATHERCODE", SqlDbType.VarChar,15),
					new SqlParameter("@FUNC_LEVEL", SqlDbType.Int),				
					new SqlParameter("@FUNC_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@FUNC_FIELD2", SqlDbType.VarChar,20)
                    };
            
            // FUNC_CODE, FUNC_NAME and FUNC_FATHERCODE are assigned without a null check, unlike
            // FUNC_URL and the two FIELD columns, which map null to DBNull.Value; for example
            // FUNC_URL = null inserts SQL NULL.
            parameters[0].Value = model.FUNC_CODE;
            parameters[1].Value = model.FUNC_NAME;
            if (model.FUNC_URL != null)
                parameters[2].Value = model.FUNC_URL;
            else
                parameters[2].Value = DBNull.Value;
            parameters[3].Value = model.FUNC_FATHERCODE;
            parameters[4].Value = model.FUNC_LEVEL;
            if (model.FUNC_FIELD1 != null)
                parameters[5].Value = model.FUNC_FIELD1;
            else
                parameters[5].Value = DBNull.Value;
            if (model.FUNC_FIELD2 != null)
                parameters[6].Value = model.FUNC_FIELD2;
            else
                parameters[6].Value = DBNull.Value;

            // Returns the caller's FUNC_CODE when at least one row was inserted, otherwise null.
            if (SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer, strSql.ToString(), parameters) > 0)
            {
                return model.FUNC_CODE;
            }
            else
            {
                return null;
            }		
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model">模板实例</param>
        /// <returns>返回是否成功</returns>
        public bool Update(Model.FUNCTIONS model)
        {
            // Every listed column is overwritten, so callers must pass a fully populated model; a
            // null FUNC_URL, for instance, sets the stored URL to NULL.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [FUNCTIONS] set ");
            strSql.Append("[FUNC_NAME]=@FUNC_NAME,");
            strSql.Append("[FUNC_URL]=@FUNC_URL,");
            strSql.Append("[FUNC_FATHERCODE]=@FUNC_FATHERCODE,");
            strSql.Append("[FUNC_LEVEL]=@FUNC_LEVEL,");
            strSql.Append("[FUNC_LEAF]=@FUNC_LEAF,");
            strSql.Append("[FUNC_STOP]=@FUNC_STOP,");
            strSql.Append("[FUNC_FIELD1]=@FUNC_FIELD1,");
            strSql.Append("[FUNC_FIELD2]=@FUNC_FIELD2");
            strSql.Append(" where [FUNC_CODE]=@FUNC_CODE");

            SqlParameter[] parameters = {
					new SqlParameter("@FUNC_CODE", SqlDbType.VarChar,15),
					new SqlParameter("@FUNC_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@FUNC_URL", SqlDbType.VarChar,200),
					new SqlParameter("@FUNC_FATHERCODE", SqlDbType.VarChar,15),
					new SqlParameter("@FUNC_LEVEL", SqlDbType.Int),
					new SqlParameter("@FUNC_LEAF", SqlDbType.SmallInt),
					new SqlParameter("@FUNC_STOP", SqlDbType.SmallInt),
					new SqlParameter("@FUNC_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@FUNC_FIELD2", SqlDbType.VarChar,20)};
            // The key at index 0 appears only in the where clause, so FUNC_CODE itself cannot be
            // changed through this method.
            parameters[0].Value = model.FUNC_CODE;
            parameters[1].Value = model.FUNC_NAME;
            if (model.FUNC_URL != null)
                parameters[2].Value = model.FUNC_URL;
            else
                parameters[2].Value = DBNull.Value;
            parameters[3].Value = model.FUNC_FATHERCODE;
            parameters[4].Value = model.FUNC_LEVEL;
            parameters[5].Value = model.FUNC_LEAF;
            parameters[6].Value = model.FUNC_STOP;
            if (model.FUNC_FIELD1 != null)
                parameters[7].Value = model.FUNC_FIELD1;
            else
                parameters[7].Value = DBNull.Value;
            if (model.FUNC_FIELD2 != null)
                parameters[8].Value = model.FUNC_FIELD2;
            else
                parameters[8].Value = DBNull.Value;

            // True when at least one row matched FUNC_CODE; a code with no row gives 0 affected
            // rows and so false.
            return SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer, strSql.ToString(), parameters) > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="FUNC_CODE">索引ID</param>
        /// <returns>true or false</returns>
        public bool Delete(string FUNC_CODE)
        {            
            // The statement removes only the row with this code; rows whose FUNC_FATHERCODE refers
            // to it are not touched by it.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete [FUNCTIONS] ");
            strSql.Append(" where [FUNC_CODE]=@FUNC_CODE");
            SqlParameter[] parameters = {
					new SqlParameter("@FUNC_CODE", SqlDbType.VarChar,15)			};
            parameters[0].Value = FUNC_CODE;

            return SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer,strSql.ToString(),parameters) > 0;
        }
		/// <summary>
        /// 是否存在记录
		/// </summary>
        /// <param name="FUNC_CODE">索引ID</param>
        /// <returns>true or false</returns>
        public bool Exists(string FUNC_CODE)
        {
            StringBuilder strSql = new StringBuilder();
            // The query yields the number of rows with this code, and SqlHelper.Exists turns that
            // result into the bool.
            strSql.Append("select count(1) from [FUNCTIONS]");
            strSql.Append(" where [FUNC_CODE]= @FUNC_CODE");
            SqlParameter[] parameters = {
					new SqlParameter("@FUNC_CODE", SqlDbType.VarChar,15)			};
            parameters[0].Value = FUNC_CODE;

            return SqlHelper.Exists(SqlHelper.LocalSqlServer, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 根据FUNC_CODE得到 一个数据实例(通过DataRow->ref)
        /// </summary>
        /// <param name="FUNC_CODE">索引ID</param>
        /// <returns>数据实例</returns>
        public Model.FUNCTIONS GetModel(string FUNC_CODE)
        {            
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select * from [FUNCTIONS] ");
            strSql.Append(" where [FUNC_CODE]=@FUNC_CODE");
            SqlParameter[] parameters = {
					new SqlParameter("@FUNC_CODE", SqlDbType.VarChar,15)			};
            parameters[0].Value = FUNC_CODE;

			// select * returns every column GetModel(DataRow) reads; only the first row is mapped,
			// and an empty table gives null.
			DataSet ds = SqlHelper.Query(SqlHelper.LocalSqlServer,strSql.ToString(),parameters);
			if (ds.Tables[0].Rows.Count>0)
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
        /// 根据自定义SQL得到 一个DataSet
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <returns>DataSet</returns>
        public DataSet GetDataSet(string strSql)
        {
            // The SQL runs exactly as given; a null strSql throws at ToString before any query
            // starts.
            return SqlHelper.Query(SqlHelper.LocalSqlServer,strSql.ToString());
        }

        /// <summary>
        /// 根据自定义SQL返回 List
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <returns>IList</returns>
        public IList<Model.FUNCTIONS> GetList(string strSql)
        {
            // The caller's SQL must return every column GetModel(DataRow) reads, or mapping throws
            // on the first missing one.
            return GetList(GetDataSet(strSql));
        }

		/// <summary>
		/// 得到符合条件的数据列表
		/// </summary>
		/// <param name="strWhat">select 字段名 from 表名</param>
        /// <param name="strWhere">查询的where条件</param>
        /// <param name="strOrderby">排序规则字符。自已已经加了order by</param>
        /// <returns>DataSet</returns>
        public DataSet GetDataSet(string strWhat, string strWhere, string strOrderby)        
		{
            StringBuilder strSql;
            // Empty parts are dropped: strWhat "", strWhere "FUNC_LEVEL=1" and strOrderby "" build
            // select * from [FUNCTIONS] where FUNC_LEVEL=1; the where and order by keywords are
            // added here, so the arguments must not include them.
            if (string.IsNullOrEmpty(strWhat)) strWhat = "*";
            strSql = new StringBuilder("select " + strWhat + " from [FUNCTIONS]");
            if (!string.IsNullOrEmpty(strWhere)) strSql.Append(" where " + strWhere);
            if (!string.IsNullOrEmpty(strOrderby)) strSql.Append(" order by " + strOrderby); 
            return SqlHelper.Query(SqlHelper.LocalSqlServer,strSql.ToString());
		}
        /// <summary>
        /// 根据自定义SQL条件返回 List
        /// </summary>
        /// <param name="strWhat">select 字段名 from 表名</param>
        /// <param name="strWhere">查询的where条件</param>
        /// <param name="strOrderby">排序规则字符。自已已经加了order by</param>
        /// <returns>IList</returns>
        public IList<Model.FUNCTIONS> GetList(string strWhat, string strWhere, string strOrderby)
        {
            // A strWhat narrower than the nine mapped columns makes GetModel(DataRow) throw, so
            // this overload needs "*" or a full column list.
            return GetList(GetDataSet(strWhat, strWhere, strOrderby));
        }

        /// <summary> 
        /// 分页获取数据列表
        /// </summary>
        /// <param name="pageSize">每页数量</param>
        /// <param name="pageIndex">当前第几页</param>
        /// <param name="fldSort">排序字段</param>
        /// <param name="sort">是否升序</param>
        /// <param name="strCondition">查询条件</param>
        /// <param name="pageCount">总页数</param>
        /// <param name="count">总行数</param>
        public IList<Model.FUNCTIONS> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strGetFields = "*";
            string tblName = "[FUNCTIONS]";

            // Pages the [FUNCTIONS] table through SqlHelper.PageList keyed on FUNC_CODE, passing
            // fldSort, sort and strCondition through and returning the totals in pageCount and
            // count.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, tblName, null, pageSize, pageIndex, fldSort, sort, strCondition, "FUNC_CODE", false, out pageCount, out count, out strGetFields);
            return GetList(ds);
        }

        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        private Model.FUNCTIONS GetModel(DataRow r)
        {
            // Reads nine columns by name, FUNC_LEAF and FUNC_STOP through GetInt; every query
            // feeding this helper must return all of them.
            Model.FUNCTIONS oldinfo = new Model.FUNCTIONS();
            oldinfo.FUNC_CODE = SqlHelper.GetString(r["FUNC_CODE"]);
            oldinfo.FUNC_NAME = SqlHelper.GetString(r["FUNC_NAME"]);
            oldinfo.FUNC_URL = SqlHelper.GetString(r["FUNC_URL"]);
            oldinfo.FUNC_FATHERCODE = SqlHelper.GetString(r["FUNC_FATHERCODE"]);
            oldinfo.FUNC_LEVEL = SqlHelper.GetInt(r["FUNC_LEVEL"]);
            oldinfo.FUNC_LEAF = SqlHelper.GetInt(r["FUNC_LEAF"]);
            oldinfo.FUNC_STOP = SqlHelper.GetInt(r["FUNC_STOP"]);
            oldinfo.FUNC_FIELD1 = SqlHelper.GetString(r["FUNC_FIELD1"]);
            oldinfo.FUNC_FIELD2 = SqlHelper.GetString(r["FUNC_FIELD2"]);

            return oldinfo;
        }

        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        private IList<Model.FUNCTIONS> GetList(DataSet ds)
        {
            // Rows keep the order of the first table, and an empty table gives an empty list
            // rather than null.
            DataRow r;
            List<Model.FUNCTIONS> modelList = new List<Model.FUNCTIONS>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                r = (DataRow)dr;
                if (r != null)
                {
                    modelList.Add(GetModel(r));
                }
            }
            return modelList;
        }

        #region 自定义方法
        public string GetDM(string FUNC_CODE)
        {                 
            SqlParameter[] parameters = {					
					new SqlParameter("@m", SqlDbType.VarChar,20),
                    new SqlParameter("@Res", SqlDbType.VarChar,20)};            
            parameters[0].Value = FUNC_CODE;            
            parameters[1].Direction = ParameterDirection.Output;  
                    
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "GetDM", parameters);
            return parameters[1].Value.ToString();
        }

        public void ADDLSH(string FUNC_CODE)
        {
            SqlParameter[] parameters = {					
					new SqlParameter("@m", SqlDbType.VarChar,20)}; 
            parameters[0].Value = FUNC_CODE;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "ADDLSH", parameters);
        }

        /// <summary>
        /// Same procedure call made through DBHelper on the given transaction, so it takes part in
        /// the caller's transaction, and committing or rolling back stays with the caller.
        /// </summary>
        public void ADDLSH(string FUNC_CODE, SqlTransaction tran)
        {
            SqlParameter[] parameters = {					
					new SqlParameter("@m", SqlDbType.VarChar,20)}; 
            parameters[0].Value = FUNC_CODE;
            DBHelper.ExecuteNonQuery(tran, "ADDLSH", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Sends no parameters and returns the DataSet unmapped, under the table name tbl.
        /// </summary>
        public DataSet GetAllFunctions()
        {
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_FUNCTIONS_GetAllFunctions", "tbl");
        }

        #endregion  
	}
}
