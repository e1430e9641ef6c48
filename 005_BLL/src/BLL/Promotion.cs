/*
 * Looks up promotion rows in the CXFAD7 table for an order amount and turns a matching coupon into
 * SQL text. GetRLJE and GetCouponAmount each open a reader on the row with the highest BYZD5 not
 * above the amount whose RQ_S to RQ_E window covers the current time; they differ only in the
 * BYZD1 value they require. BuildInitCouponSqlString takes BYZD6 from the GetCouponAmount row,
 * passes it to BLL.CZKZCDMX.GetCouponCodeByAmount and appends '|'-terminated UPDATE and INSERT
 * statements to two builders. When no row or coupon is found, neither builder gains any text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Web;


namespace BLL
{
    public class Promotion
    {
        /// <summary>
        /// Returns an open SqlDataReader that the caller must dispose. Matching rows need BYZD1 =
        /// 0, BYZD2 = 4 and BYZD5 &lt;= amt, and sorting BYZD5 descending with top 1 picks the
        /// highest threshold reached. For example, amt 250 against thresholds 100, 200 and 300
        /// selects the 200 row.
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader GetRLJE(decimal amt)
        {
            // The current time is formatted by DateTime.ToString under the thread's culture and
            // compared as a SQL string literal against RQ_S and RQ_E, with both bounds inclusive.
            String strNow = DateTime.Now.ToString();
            string ConnStr = DBUtility.SqlHelper.LocalSqlServer;
            System.Data.SqlClient.SqlDataReader drm = DBUtility.SqlHelper.ExecuteReader(ConnStr, "select top 1 * from CXFAD7 where BYZD1=0 and BYZD2=4 and BYZD5<=" + amt + " and  '" + strNow + "'>=RQ_S and '" + strNow + "'<=RQ_E order by BYZD5 desc");
            return drm;
        }
        /// <summary>
        /// Same query as GetRLJE except that it requires BYZD1 = 1. The reader stays open until the
        /// caller disposes it.
        /// </summary>
        public static System.Data.SqlClient.SqlDataReader GetCouponAmount(decimal amt)
        {
            String strNow = DateTime.Now.ToString();
            string ConnStr = DBUtility.SqlHelper.LocalSqlServer;
            System.Data.SqlClient.SqlDataReader drm = DBUtility.SqlHelper.ExecuteReader(ConnStr, "select top 1 * from CXFAD7 where BYZD1=1 and BYZD2=4 and BYZD5<=" + amt + " and  '" + strNow + "'>=RQ_S and '" + strNow + "'<=RQ_E order by BYZD5 desc");
            return drm;
        }
		/// <summary>
		/// Appends to builders the caller already owns, so several calls can accumulate statements
		/// in the same two builders. Only row 0 of table 0 from the coupon lookup is used. The
		/// first builder gets the UPDATE and a LIQUAN_CUSTOMER INSERT, while the second gets only
		/// the same UPDATE.
		/// </summary>
		public static void BuildInitCouponSqlString(decimal amt,string orderId,string customerCode,StringBuilder strSqlToUpdateSolveRaDB,StringBuilder strSqlToUpdateErpDB)
		{
			decimal couponAmount = 0.00M;
			using (SqlDataReader drm = GetCouponAmount(amt))
            if (drm.HasRows)
            {
                if (drm.Read())
                {
                    // BYZD6 of the matched promotion row is the amount used both for the coupon
                    // lookup and for the Amount value in the INSERT.
                    couponAmount = Convert.ToDecimal(drm["BYZD6"]);
                    drm.Close();
                    drm.Dispose();
					
	                BLL.CZKZCDMX czkzcdmx = new BLL.CZKZCDMX();
	                DataSet ds = czkzcdmx.GetCouponCodeByAmount(couponAmount,DateTime.Now);
	                if (ds.Tables[0].Rows.Count > 0)
	                {
	                    // Sets state to 3 for the row matching both DJBH and CZKBH. Every
	                    // statement ends with '|', so each builder holds a '|'-delimited sequence
	                    // of statements.
	                    strSqlToUpdateSolveRaDB.Append("update czkzcdmx set state=3 where DJBH='");
	                    strSqlToUpdateSolveRaDB.Append(ds.Tables[0].Rows[0]["DJBH"].ToString());
	                    strSqlToUpdateSolveRaDB.Append("' AND CZKBH='");
	                    strSqlToUpdateSolveRaDB.Append(ds.Tables[0].Rows[0]["CZKBH"].ToString());
	                    strSqlToUpdateSolveRaDB.Append("'|");
	                    strSqlToUpdateErpDB.Append("update czkzcdmx set state=3 where DJBH='");
	                    strSqlToUpdateErpDB.Append(ds.Tables[0].Rows[0]["DJBH"].ToString());
	                    strSqlToUpdateErpDB.Append("' AND CZKBH='");
	                    strSqlToUpdateErpDB.Append(ds.Tables[0].Rows[0]["CZKBH"].ToString());
	                    strSqlToUpdateErpDB.Append("'|");
	                    strSqlToUpdateSolveRaDB.Append("insert into LIQUAN_CUSTOMER(CouponCode,CustomerCode,Amount,OrderCode,Active,ActiveDate,Frozen) values('");
	                    strSqlToUpdateSolveRaDB.Append(ds.Tables[0].Rows[0]["CZKBH"].ToString());
	                    strSqlToUpdateSolveRaDB.Append("','");
	                    // Single quotes are doubled so the value stays inside its SQL literal,
	                    // e.g. O'Neil becomes O''Neil. A null value appends nothing, which leaves
	                    // an empty literal.
	                    strSqlToUpdateSolveRaDB.Append(customerCode == null ? null : customerCode.Replace("'", "''"));
	                    strSqlToUpdateSolveRaDB.Append("',");
	                    // couponAmount goes in as a bare number, while DateTime.Now below is
	                    // written inside quotes in the current culture's default format.
	                    strSqlToUpdateSolveRaDB.Append(couponAmount);
	                    strSqlToUpdateSolveRaDB.Append(",'");
	                    strSqlToUpdateSolveRaDB.Append(orderId == null ? null : orderId.Replace("'", "''"));
	                    strSqlToUpdateSolveRaDB.Append("',1,'");
	                    strSqlToUpdateSolveRaDB.Append(DateTime.Now);
	                    strSqlToUpdateSolveRaDB.Append("',0)|");

	                }
	                else
	                {
	                    strSqlToUpdateSolveRaDB.Append("");
						strSqlToUpdateErpDB.Append("");
	                }
                }
                else
                {
                    strSqlToUpdateSolveRaDB.Append("");
					strSqlToUpdateErpDB.Append("");
                }
            }
            else
            {
                strSqlToUpdateSolveRaDB.Append("");
				strSqlToUpdateErpDB.Append("");
            } 
		}
		/// <summary>
		/// Produces the same statements as the overload above, but assigns two new builders to the
		/// out parameters, so they hold only this call's statements.
		/// </summary>
		public static void BuildInitCouponSqlString(decimal amt,string orderId,string customerCode,out StringBuilder strSqlToUpdateSolveRaDB,out StringBuilder strSqlToUpdateErpDB)
		{
			strSqlToUpdateSolveRaDB = new StringBuilder();
			strSqlToUpdateErpDB = new StringBuilder();
			decimal couponAmount = 0.00M;
			using (SqlDataReader drm = GetCouponAmount(amt))
            if (drm.HasRows)
            {
                if (drm.Read())
                {
                    couponAmount = Convert.ToDecimal(drm["BYZD6"]);
                    drm.Close();
                    drm.Dispose();
					
	                BLL.CZKZCDMX czkzcdmx = new BLL.CZKZCDMX();
	                DataSet ds = czkzcdmx.GetCouponCodeByAmount(couponAmount,DateTime.Now);
	                if (ds.Tables[0].Rows.Count > 0)
	                {
	                    strSqlToUpdateSolveRaDB.Append("update czkzcdmx set state=3 where DJBH='");
	                    strSqlToUpdateSolveRaDB.Append(ds.Tables[0].Rows[0]["DJBH"].ToString());
	                    strSqlToUpdateSolveRaDB.Append("' AND CZKBH='");
	                    strSqlToUpdateSolveRaDB.Append(ds.Tables[0].Rows[0]["CZKBH"].ToString());
	                    strSqlToUpdateSolveRaDB.Append("'|");
	                    strSqlToUpdateErpDB.Append("update czkzcdmx set state=3 where DJBH='");
	                    strSqlToUpdateErpDB.Append(ds.Tables[0].Rows[0]["DJBH"].ToString());
	                    strSqlToUpdateErpDB.Append("' AND CZKBH='");
	                    strSqlToUpdateErpDB.Append(ds.Tables[0].Rows[0]["CZKBH"].ToString());
	                    strSqlToUpdateErpDB.Append("'|");
	                    strSqlToUpdateSolveRaDB.Append("insert into LIQUAN_CUSTOMER(CouponCode,CustomerCode,Amount,OrderCode,Active,ActiveDate,Frozen) values('");
	                    strSqlToUpdateSolveRaDB.Append(ds.Tables[0].Rows[0]["CZKBH"].ToString());
	                    strSqlToUpdateSolveRaDB.Append("','");
	                    strSqlToUpdateSolveRaDB.Append(customerCode == null ? null : customerCode.Replace("'", "''"));
	                    strSqlToUpdateSolveRaDB.Append("',");
	                    strSqlToUpdateSolveRaDB.Append(couponAmount);
	                    strSqlToUpdateSolveRaDB.Append(",'");
	                    strSqlToUpdateSolveRaDB.Append(orderId == null ? null : orderId.Replace("'", "''"));
	                    strSqlToUpdateSolveRaDB.Append("',1,'");
	                    strSqlToUpdateSolveRaDB.Append(DateTime.Now);
	                    strSqlToUpdateSolveRaDB.Append("',0)|");

	                }
	                else
	                {
	                    strSqlToUpdateSolveRaDB.Append("");
						strSqlToUpdateErpDB.Append("");
	                }
                }
                else
                {
                    strSqlToUpdateSolveRaDB.Append("");
					strSqlToUpdateErpDB.Append("");
                }
            }
            else
            {
                strSqlToUpdateSolveRaDB.Append("");
				strSqlToUpdateErpDB.Append("");
            } 
		}
    }
}
