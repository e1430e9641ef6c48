/*
 * Adds two procedure calls to CollocationArticle that hand their results back through output
 * parameters. In both, the parameter is built with MakeInParam, then switched to Output, and its
 * value is read only after RunProcedure returns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using IDAL;
namespace SQLServerDAL
{
    public partial  class CollocationArticle:ICollocationArticle
    {
	 



        #region  BasicMethod
        /// <summary>
        /// 获取新的最大新闻编号
        /// </summary>
        /// <returns>编号</returns>
        public string GetNewArticleId()
        {
            int id = 0;
            // The @RES slot starts as an input holding 0 and becomes Output below. Its declared
            // size of 20 also bounds how much of the returned string is read back.
            SqlParameter[] parameters = {
                                    SqlHelper.MakeInParam("@m", SqlDbType.VarChar, 20, "200300112"),
                                        SqlHelper.MakeInParam("@RES", SqlDbType.VarChar, 20,id) };
            parameters[1].Direction = ParameterDirection.Output;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "GETDM", parameters);
            return parameters[1].Value.ToString();

        }

        public DataSet GetCollocationArticle(int startIndex, int pageSize, string where, out int recordCount)
        {

            SqlParameter[] parameters = { 
                                            SqlHelper.MakeInParam("@startIndex",SqlDbType.Int,4,startIndex),
					                        SqlHelper.MakeInParam("@pageSize",SqlDbType.Int,4,pageSize),
					                        SqlHelper.MakeInParam("@where",SqlDbType.VarChar,200,where),
					                        SqlHelper.MakeInParam("@recordCount",SqlDbType.Int,4)};
            // @recordCount is built without a value and turned into an output. It is converted to
            // int only after the DataSet has been filled.
            parameters[3].Direction = ParameterDirection.Output;
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_CollocationArticle_GetCollocationArticle", parameters, "tblCollocationArticles");
            recordCount = Convert.ToInt32(parameters[3].Value);
            return ds;
        }

       #endregion  BasicMethod
    }
}
