using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>
    /// 旧版数据访问类(库存查询存储过程使用)
    /// </summary>
    public static class SqlOld
    {
        /// <summary>
        /// 执行命令,返回第一行第一列
        /// </summary>
        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                SqlCommand command = SqlHelper.BuildCommand(connection, null, commandType, commandText, commandParameters);
                object obj = command.ExecuteScalar();
                command.Parameters.Clear();
                return obj;
            }
        }

        /// <summary>
        /// 执行命令,返回DataTable
        /// </summary>
        public static DataTable ExecuteDataTable(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                DataTable dt = new DataTable();
                connection.Open();
                SqlDataAdapter adapter = new SqlDataAdapter(SqlHelper.BuildCommand(connection, null, commandType, commandText, commandParameters));
                adapter.Fill(dt);
                adapter.SelectCommand.Parameters.Clear();
                return dt;
            }
        }
    }
}
