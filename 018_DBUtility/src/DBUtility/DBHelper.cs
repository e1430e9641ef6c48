using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>
    /// 数据访问类:在调用者的事务中或LocalSqlServer连接上执行命令
    /// </summary>
    public static class DBHelper
    {
        #region ExecuteNonQuery

        /// <summary>
        /// 在事务中执行命令,返回影响的行数
        /// </summary>
        public static int ExecuteNonQuery(SqlTransaction tran, string cmdText, SqlParameter[] parameters, CommandType cmdType)
        {
            SqlCommand command = SqlHelper.BuildCommand(tran.Connection, tran, cmdType, cmdText, parameters);
            int rows = command.ExecuteNonQuery();
            command.Parameters.Clear();
            return rows;
        }

        /// <summary>
        /// 在事务中执行SQL语句,返回影响的行数
        /// </summary>
        public static int ExecuteNonQuery(SqlTransaction tran, string sql)
        {
            return ExecuteNonQuery(tran, sql, null, CommandType.Text);
        }

        /// <summary>
        /// 执行命令,返回影响的行数
        /// </summary>
        public static int ExecuteNonQuery(string cmdText, SqlParameter[] parameters, CommandType cmdType)
        {
            using (SqlConnection connection = new SqlConnection(SqlHelper.LocalSqlServer))
            {
                connection.Open();
                SqlCommand command = SqlHelper.BuildCommand(connection, null, cmdType, cmdText, parameters);
                int rows = command.ExecuteNonQuery();
                command.Parameters.Clear();
                return rows;
            }
        }

        /// <summary>
        /// 执行SQL语句,返回影响的行数
        /// </summary>
        public static int ExecuteNonQuery(string sql)
        {
            return ExecuteNonQuery(sql, null, CommandType.Text);
        }

        #endregion

        #region ExecuteScalar

        /// <summary>
        /// 在事务中执行命令,返回第一行第一列
        /// </summary>
        public static object ExecuteScalar(SqlTransaction tran, string cmdText, SqlParameter[] parameters, CommandType cmdType)
        {
            SqlCommand command = SqlHelper.BuildCommand(tran.Connection, tran, cmdType, cmdText, parameters);
            object obj = command.ExecuteScalar();
            command.Parameters.Clear();
            return obj;
        }

        /// <summary>
        /// 执行命令,返回第一行第一列
        /// </summary>
        public static object ExecuteScalar(string cmdText, SqlParameter[] parameters, CommandType cmdType)
        {
            using (SqlConnection connection = new SqlConnection(SqlHelper.LocalSqlServer))
            {
                connection.Open();
                SqlCommand command = SqlHelper.BuildCommand(connection, null, cmdType, cmdText, parameters);
                object obj = command.ExecuteScalar();
                command.Parameters.Clear();
                return obj;
            }
        }

        #endregion
    }
}
