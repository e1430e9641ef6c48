/*
 * Serves product-page and restock lookups and returns raw DataSets or a single string rather than
 * model objects. Most methods pass product, colour and size codes as 20-character VarChar
 * parameters to a stored procedure on SqlHelper.LocalSqlServer. ISReStock is the exception: it
 * builds an EXEC statement as text and runs it through SqlHelper.Query, with EscapeSql doubling
 * quotes first. The class keeps no fields, so calls are independent.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace SQLServerDAL.RentelinDA
{
    /// <summary>
    /// 商品详情数据访问类。
    /// </summary>
    public class ShangPinDA
    {
        #region 商品颜色尺码

        public DataSet GetProductColorImg(string spdm, string color)
        {
            // Both parameters are created with SqlHelper.MakeInParam, with the size fixed at 20 to
            // match the codes used in the other methods.
            SqlParameter[] parameters ={
                                            SqlHelper.MakeInParam("@SPDM", SqlDbType.VarChar,20,  spdm),
                                            SqlHelper.MakeInParam("@COLOR", SqlDbType.VarChar,20,  color)                                        
                                        };
            // The resulting DataSet is returned to the caller without being mapped, so callers
            // depend on the procedure's column names.
            return SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "SP_PRODUCT_COLORIMG", parameters, "ds");
        }

        public DataSet GetProductColorSize(string spdm, string color)
        {
            SqlParameter[] parameters ={
                                            SqlHelper.MakeInParam("@SPDM", SqlDbType.VarChar,20,  spdm),
                                            SqlHelper.MakeInParam("@COLOR", SqlDbType.VarChar,20,  color)                                        
                                        };
            return SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "SP_PRODUCT_COLORSIZE", parameters, "ds");
        }

        public string ISReStock(string spdm, string color, string size)
        {
            // Each argument is placed inside single quotes in the EXEC text. EscapeSql doubles any
            // embedded quote, so O'Neil becomes 'O''Neil'. A null argument becomes null, and
            // string.Format writes it as an empty string, giving ''.
            string sql = string.Format("exec SP_ISRESTOCK '{0}','{1}','{2}'", EscapeSql(spdm), EscapeSql(color), EscapeSql(size));
            DataSet ds = SqlHelper.Query(DBUtility.SqlHelper.LocalSqlServer, sql);
            // Gives the first row's ISReStock value as text. A DBNull value converts to an empty
            // string, and so does a result with no rows.
            if (ds.Tables[0].Rows.Count > 0)
                return ds.Tables[0].Rows[0]["ISReStock"].ToString();

            return "";
        }

        private static string EscapeSql(string value)
        {
            // Returns null for null input instead of throwing.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #region 商品单店补货

        public DataSet GetProductByProductId(string productId)
        {
            DataSet ds;

            SqlParameter[] parameters ={
                                            SqlHelper.MakeInParam("@productId", SqlDbType.VarChar,20,  productId)
                                      };

            // The DataSet table is named tblProducts, the same name GetProduct uses, although a
            // different procedure fills it.
            ds = SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "SP_SPRestock_GetProductById", parameters, "tblProducts");

            return ds;
        }

        public DataSet  GetProduct(string productId)
        {
            DataSet ds;

            SqlParameter[] parameters ={
                                            SqlHelper.MakeInParam("@productId", SqlDbType.VarChar,20,  productId)
                                      };

            ds = SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "SP_SPRestock_GetProduct", parameters, "tblProducts");

            return ds;
        }

        public  DataSet GetSPRestockModal(string productId, string colorCode, string sizeCode)
        {
            DataSet ds;

            SqlParameter[] parameters ={
                                            SqlHelper.MakeInParam("@productId", SqlDbType.VarChar,20,  productId),
                                            SqlHelper.MakeInParam("@colorCode", SqlDbType.VarChar,20,  colorCode),
                                            SqlHelper.MakeInParam("@sizeCode", SqlDbType.VarChar,20,  sizeCode)
                                      };

            // All three codes pick the restock entry for a single colour and size. The result
            // table is named tblProductUpDown.
            ds = SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "SP_SPRestock_GetSPRestockModal", parameters, "tblProductUpDown");
            return ds;
        }

        public DataSet GetSPRestockModalByProductId(string productId)
        {
            DataSet ds;

            SqlParameter[] parameters ={
                                            SqlHelper.MakeInParam("@productId", SqlDbType.VarChar,20,  productId)
                                      };

            // Same table name as GetSPRestockModal, but only the product ID is passed.
            ds = SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "SP_SPRestock_GetSPRestockModalByProductId", parameters, "tblProductUpDown");
            return ds;

        }
        #endregion
    }
}
