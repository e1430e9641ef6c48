using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>
    /// 数据访问基础类(基于SQLServer)
    /// </summary>
    public static class SqlHelper
    {
        #region 连接字符串

        /// <summary>
        /// 数据库连接字符串(配置文件connectionStrings中的LocalSqlServer)
        /// </summary>
        public static string LocalSqlServer
        {
            get { return ConfigurationManager.ConnectionStrings["LocalSqlServer"].ConnectionString; }
        }

        #endregion

        #region 数据转换

        /// <summary>
        /// 取字符串,空值返回""
        /// </summary>
        public static string GetString(object obj)
        {
            if (obj == null || obj == DBNull.Value)
                return "";
            return obj.ToString();
        }

        /// <summary>
        /// 取整数,空值返回0
        /// </summary>
        public static int GetInt(object obj)
        {
            if (obj == null || obj == DBNull.Value)
                return 0;
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// 取小数,空值返回0
        /// </summary>
        public static decimal GetDecimal(object obj)
        {
            if (obj == null || obj == DBNull.Value)
                return 0;
            return Convert.ToDecimal(obj);
        }

        /// <summary>
        /// 取日期,空值返回DateTime.MinValue
        /// </summary>
        public static DateTime GetDateTime(object obj)
        {
            if (obj == null || obj == DBNull.Value)
                return DateTime.MinValue;
            return Convert.ToDateTime(obj);
        }

        /// <summary>
        /// 取字节,空值返回0
        /// </summary>
        public static byte GetByte(object obj)
        {
            if (obj == null || obj == DBNull.Value)
                return 0;
            return Convert.ToByte(obj);
        }

        #endregion

        #region 参数

        /// <summary>
        /// 生成输入参数
        /// </summary>
        public static SqlParameter MakeInParam(string paramName, SqlDbType dbType, int size, object value)
        {
            SqlParameter param = size > 0 ? new SqlParameter(paramName, dbType, size) : new SqlParameter(paramName, dbType);
            param.Value = value ?? DBNull.Value;
            return param;
        }

        /// <summary>
        /// 生成输入参数
        /// </summary>
        public static SqlParameter MakeInParam(string paramName, SqlDbType dbType, object value)
        {
            return MakeInParam(paramName, dbType, 0, value);
        }

        /// <summary>
        /// 生成输出参数
        /// </summary>
        public static SqlParameter MakeOutParam(string paramName, SqlDbType dbType, int size)
        {
            SqlParameter param = new SqlParameter(paramName, dbType, size);
            param.Direction = ParameterDirection.Output;
            return param;
        }

        /// <summary>
        /// 构建命令对象,空的输入参数值改为DBNull
        /// </summary>
        internal static SqlCommand BuildCommand(SqlConnection connection, SqlTransaction trans, CommandType cmdType, string cmdText, SqlParameter[] parameters)
        {
            SqlCommand command = new SqlCommand(cmdText, connection, trans);
            command.CommandType = cmdType;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter == null)
                        continue;
                    if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input) && parameter.Value == null)
                        parameter.Value = DBNull.Value;
                    command.Parameters.Add(parameter);
                }
            }
            return command;
        }

        #endregion

        #region 存储过程

        /// <summary>
        /// 执行存储过程,返回存储过程的RETURN值
        /// </summary>
        /// <param name="rowsAffected">影响的行数</param>
        public static int RunProcedure(string connectionString, string storedProcName, SqlParameter[] parameters, out int rowsAffected)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                SqlCommand command = BuildCommand(connection, null, CommandType.StoredProcedure, storedProcName, parameters);
                SqlParameter returnValue = command.Parameters.Add(new SqlParameter("ReturnValue", SqlDbType.Int, 4));
                returnValue.Direction = ParameterDirection.ReturnValue;
                rowsAffected = command.ExecuteNonQuery();
                command.Parameters.Clear();
                return returnValue.Value == null || returnValue.Value == DBNull.Value ? 0 : (int)returnValue.Value;
            }
        }

        /// <summary>
        /// 执行存储过程,返回SqlDataReader(使用后须关闭);存储过程不返回结果集时读取器已关闭,输出参数即可读取
        /// </summary>
        public static SqlDataReader RunProcedure(string connectionString, string storedProcName, SqlParameter[] parameters)
        {
            SqlConnection connection = new SqlConnection(connectionString);
            connection.Open();
            SqlCommand command = BuildCommand(connection, null, CommandType.StoredProcedure, storedProcName, parameters);
            SqlDataReader reader = command.ExecuteReader(CommandBehavior.CloseConnection);
            if (reader.FieldCount == 0)
            {
                reader.Close();
                command.Parameters.Clear();
            }
            return reader;
        }

        /// <summary>
        /// 执行存储过程,返回DataSet
        /// </summary>
        public static DataSet RunProcedure(string connectionString, string storedProcName, SqlParameter[] parameters, string tableName)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                DataSet dataSet = new DataSet();
                connection.Open();
                SqlDataAdapter adapter = new SqlDataAdapter(BuildCommand(connection, null, CommandType.StoredProcedure, storedProcName, parameters));
                adapter.Fill(dataSet, tableName);
                adapter.SelectCommand.Parameters.Clear();
                return dataSet;
            }
        }

        /// <summary>
        /// 执行无参数的存储过程,返回DataSet
        /// </summary>
        public static DataSet RunProcedure(string connectionString, string storedProcName, string tableName)
        {
            return RunProcedure(connectionString, storedProcName, null, tableName);
        }

        /// <summary>
        /// 执行存储过程,返回DataSet(默认表名)
        /// </summary>
        public static DataSet RunProcedureWithOutTableName(string connectionString, string storedProcName, SqlParameter[] parameters)
        {
            return RunProcedure(connectionString, storedProcName, parameters, "ds");
        }

        /// <summary>
        /// 执行存储过程,返回第一行第一列的整数值
        /// </summary>
        public static int RunProcedureExecuteScalar(string connectionString, string storedProcName, SqlParameter[] parameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                SqlCommand command = BuildCommand(connection, null, CommandType.StoredProcedure, storedProcName, parameters);
                object obj = command.ExecuteScalar();
                command.Parameters.Clear();
                return GetInt(obj);
            }
        }

        /// <summary>
        /// 执行存储过程,返回影响的行数
        /// </summary>
        public static int RunProcedureExecuteNonQuery(string connectionString, string storedProcName, SqlParameter[] parameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                SqlCommand command = BuildCommand(connection, null, CommandType.StoredProcedure, storedProcName, parameters);
                int rows = command.ExecuteNonQuery();
                command.Parameters.Clear();
                return rows;
            }
        }

        #endregion

        #region SQL语句

        /// <summary>
        /// 执行查询语句,返回DataSet
        /// </summary>
        public static DataSet Query(string connectionString, string SQLString)
        {
            return Query(connectionString, SQLString, null);
        }

        /// <summary>
        /// 执行带参数的查询语句,返回DataSet
        /// </summary>
        public static DataSet Query(string connectionString, string SQLString, SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                DataSet ds = new DataSet();
                connection.Open();
                SqlDataAdapter adapter = new SqlDataAdapter(BuildCommand(connection, null, CommandType.Text, SQLString, cmdParms));
                adapter.Fill(ds, "ds");
                adapter.SelectCommand.Parameters.Clear();
                return ds;
            }
        }

        /// <summary>
        /// 执行SQL语句,返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string connectionString, string SQLString)
        {
            return ExecuteSql(connectionString, SQLString, null);
        }

        /// <summary>
        /// 执行带参数的SQL语句,返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string connectionString, string SQLString, SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                SqlCommand command = BuildCommand(connection, null, CommandType.Text, SQLString, cmdParms);
                int rows = command.ExecuteNonQuery();
                command.Parameters.Clear();
                return rows;
            }
        }

        /// <summary>
        /// 在一个事务中执行多条SQL语句,全部成功返回true,否则回滚并返回false
        /// </summary>
        public static bool ExecuteNonQuery(string connectionString, string[] sqlCommandArray)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                SqlTransaction tran = connection.BeginTransaction();
                try
                {
                    foreach (string sql in sqlCommandArray)
                    {
                        if (sql != null && sql.Trim().Length > 0)
                            new SqlCommand(sql, connection, tran).ExecuteNonQuery();
                    }
                    tran.Commit();
                    return true;
                }
                catch (SqlException)
                {
                    tran.Rollback();
                    return false;
                }
            }
        }

        /// <summary>
        /// 执行查询语句,返回第一行第一列(空值返回null)
        /// </summary>
        public static object GetSingle(string connectionString, string SQLString, SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                SqlCommand command = BuildCommand(connection, null, CommandType.Text, SQLString, cmdParms);
                object obj = command.ExecuteScalar();
                command.Parameters.Clear();
                return obj == DBNull.Value ? null : obj;
            }
        }

        /// <summary>
        /// 是否存在记录(查询结果第一列不为0)
        /// </summary>
        public static bool Exists(string connectionString, string strSql, SqlParameter[] cmdParms)
        {
            return GetInt(GetSingle(connectionString, strSql, cmdParms)) != 0;
        }

        /// <summary>
        /// 执行计数语句,返回记录数
        /// </summary>
        public static int ExecuteCountSql(string connectionString, string strSql)
        {
            return GetInt(GetSingle(connectionString, strSql, null));
        }

        /// <summary>
        /// 取最大值加1,无记录返回1
        /// </summary>
        public static int GetMaxID(string connectionString, string FieldName, string TableName)
        {
            object obj = GetSingle(connectionString, "select max(" + FieldName + ")+1 from " + TableName, null);
            return obj == null ? 1 : GetInt(obj);
        }

        /// <summary>
        /// 执行查询语句,返回SqlDataReader(使用后须关闭)
        /// </summary>
        public static SqlDataReader ExecuteReader(string connectionString, string strSQL)
        {
            SqlConnection connection = new SqlConnection(connectionString);
            connection.Open();
            return new SqlCommand(strSQL, connection).ExecuteReader(CommandBehavior.CloseConnection);
        }

        #endregion

        #region 分页

        /// <summary>
        /// 分页取数据
        /// </summary>
        /// <param name="tblName">表名、视图名或连接语句</param>
        /// <param name="strGetFields">字段列表,为空取全部</param>
        /// <param name="fldSort">排序字段</param>
        /// <param name="sort">true升序,false降序</param>
        /// <param name="strCondition">条件(以" and "开头)</param>
        /// <param name="key">主键</param>
        /// <param name="distinct">是否去掉重复行</param>
        /// <param name="pageCount">总页数</param>
        /// <param name="count">总行数</param>
        /// <param name="strSql">执行的分页语句</param>
        public static DataSet PageList(string connectionString, string tblName, string strGetFields, int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, string key, bool distinct, out int pageCount, out int count, out string strSql)
        {
            string fields = string.IsNullOrEmpty(strGetFields) ? "*" : strGetFields;
            string where = " WHERE 1=1 " + strCondition;
            string order = (string.IsNullOrEmpty(fldSort) || fldSort.Trim().Length == 0 ? key : fldSort) + (sort ? " ASC" : " DESC");
            if (pageSize < 1) pageSize = 1;
            if (pageIndex < 1) pageIndex = 1;

            string source = distinct ? "(SELECT DISTINCT " + fields + " FROM " + tblName + where + ") AS T" : tblName + where;
            string select = distinct ? "T.*" : fields;
            count = GetInt(GetSingle(connectionString, "SELECT COUNT(1) FROM " + source, null));
            pageCount = (count + pageSize - 1) / pageSize;

            strSql = "SELECT * FROM (SELECT " + select + ", ROW_NUMBER() OVER (ORDER BY " + order + ") AS PageList_RowNumber FROM " + source + ") AS P"
                + " WHERE PageList_RowNumber BETWEEN " + ((pageIndex - 1) * pageSize + 1) + " AND " + (pageIndex * pageSize)
                + " ORDER BY PageList_RowNumber";
            DataSet ds = Query(connectionString, strSql);
            ds.Tables[0].Columns.Remove("PageList_RowNumber");
            return ds;
        }

        /// <summary>
        /// 商品分页列表(同PageList)
        /// </summary>
        public static DataSet ProductList(string connectionString, string tblName, string strGetFields, int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, string key, bool distinct, out int pageCount, out int count, out string strSql)
        {
            return PageList(connectionString, tblName, strGetFields, pageSize, pageIndex, fldSort, sort, strCondition, key, distinct, out pageCount, out count, out strSql);
        }

        /// <summary>
        /// 商品展示分页列表(同PageList)
        /// </summary>
        public static DataSet ProductShow(string connectionString, string tblName, string strGetFields, int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, string key, bool distinct, out int pageCount, out int count, out string strSql)
        {
            return PageList(connectionString, tblName, strGetFields, pageSize, pageIndex, fldSort, sort, strCondition, key, distinct, out pageCount, out count, out strSql);
        }

        #endregion
    }
}
