/*
 * Wraps a few stored procedures and raw SQL calls on the SqlHelper.LocalSqlServer connection. The
 * procedure wrappers pack string arguments with MakeInParam and reduce the procedure's scalar or
 * output value to a bool. RunSql and CountRunSql pass SQL text straight to SqlHelper.
 */
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using IDAL;
namespace SQLServerDAL
{
    /// <summary>
    /// 数据访问类:Jet
    /// </summary>
    public partial class Jet:IJet
    {
        public Jet()
        { }
        /// <summary>
        /// 商品进货单提取商品资料
        /// </summary>
        public bool P_GetProductArchive(string dbname,string tablename, string ckdm, string kwdm)
        {
            SqlParameter[] parameters = {
					DBUtility.SqlHelper.MakeInParam("@DBName", SqlDbType.VarChar, 20, dbname),
					DBUtility.SqlHelper.MakeInParam("@TableName", SqlDbType.VarChar, 5000, tablename),
					DBUtility.SqlHelper.MakeInParam("@ckdm", SqlDbType.VarChar, 20,ckdm),
					DBUtility.SqlHelper.MakeInParam("@kwdm", SqlDbType.VarChar, 6, kwdm)};
            // Success means the scalar result is above zero; for example, a scalar of 0 gives
            // false.
            return SqlHelper.RunProcedureExecuteScalar(SqlHelper.LocalSqlServer, "P_GetProductArchive", parameters) > 0;
        }

        public bool P_GetProductArchive_SPKCB(string dbname, string tablename, string ckdm, string kwdm,string ProName)
        {
            SqlParameter[] parameters = {
					DBUtility.SqlHelper.MakeInParam("@DBName", SqlDbType.VarChar, 20, dbname),
					DBUtility.SqlHelper.MakeInParam("@TableName", SqlDbType.VarChar, 5000, tablename),
					DBUtility.SqlHelper.MakeInParam("@ckdm", SqlDbType.VarChar, 20,ckdm),
					DBUtility.SqlHelper.MakeInParam("@kwdm", SqlDbType.VarChar, 6, kwdm)};
            // Uses the same four parameters as P_GetProductArchive, but the procedure name comes
            // from the caller, so any procedure called this way must accept these parameter names.
            return SqlHelper.RunProcedureExecuteScalar(SqlHelper.LocalSqlServer, ProName, parameters) > 0;
        }

        public bool P_GetVIPInfo_Down(string dbname,string vip)
        {
            SqlParameter[] parameters = {
					DBUtility.SqlHelper.MakeInParam("@DBName", SqlDbType.VarChar, 20, dbname),
					DBUtility.SqlHelper.MakeInParam("@vip", SqlDbType.VarChar, 20, vip)};
            // As above, only a scalar greater than zero gives true.
            return SqlHelper.RunProcedureExecuteScalar(SqlHelper.LocalSqlServer, "P_GetVIPInfo_Down", parameters) > 0;
        }


       
        /// <summary>
        /// 销售数据上传审核
        /// </summary>
        public bool SalesUpCheck()
        {
            int result = 0;
            SqlParameter[] parameters = 
            {
                new SqlParameter("@Result",SqlDbType.Int)
            };
            // @Result is output only, so its value is read from the parameter after the call.
            // GetInt converts it, and only a positive number counts as passed.
            parameters[0].Direction = ParameterDirection.Output;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SalesUpCheck", parameters);
            result = SqlHelper.GetInt(parameters[0].Value);
            return result > 0;
        }

        /// <summary>
        /// 执行Sql返回DataSet
        /// </summary>
        public DataSet RunSql(string strsql)
        {
            DataSet ds = new DataSet();
            // The empty DataSet created above is replaced by the one Query returns.
            ds = SqlHelper.Query(SqlHelper.LocalSqlServer, strsql);
            return ds;
        }
        /// <summary>
        /// 执行Sql返回影响行数
        /// </summary>
        public int CountRunSql(string strsql)
        {
            // Returns whatever count ExecuteSql reports for the statement.
            return SqlHelper.ExecuteSql(SqlHelper.LocalSqlServer, strsql);
        }
    }
}
