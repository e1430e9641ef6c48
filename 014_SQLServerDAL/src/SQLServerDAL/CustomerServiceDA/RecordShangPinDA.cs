/*
 * Records products tied to a phone record and reads them back page by page. Add runs each text
 * field through Common.SqlReplace and then splices it into an INSERT statement. The paging method
 * joins these rows to PhoneRecord and can filter them by caller phone. Both methods return the
 * status string from MySqlHelper, and the paging method fills its list only when that status is
 * "000000".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Model;
using static SQLServerDAL.SqlManager;
using SiteCommon;

namespace SQLServerDAL.CustomerServiceDA
{
    /// <summary>
    /// 记录商品信息
    /// </summary>
    public class RecordShangPinDA
    {
        #region 增加一条数据
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="product">对象</param>
        /// <returns>执行结果 000000成功,其它代码失败</returns>
        public string Add(RECORDSHANGPIN product)
        {
            // Each text field is run through Common.SqlReplace and written back onto the passed
            // object, so the caller's instance is changed as well.
            product.SPDM = Common.SqlReplace(product.SPDM);
            product.ProductName = Common.SqlReplace(product.ProductName);
            product.GG1 = Common.SqlReplace(product.GG1);
            product.GG2 = Common.SqlReplace(product.GG2);
            product.GGDes = Common.SqlReplace(product.GGDes);
            // RDID is concatenated without quotes, as a bare value, while the other five columns
            // go in as quoted strings.
            string Sql = "insert into RecordShangPin(RDID,SPDM,ProductName,GG1,GG2,GGDes)" +
                "values(" + product.RDID + ",'" + product.SPDM + "','" + product.ProductName + "','"
                + product.GG1 + "','" + product.GG2 + "','" + product.GGDes + "')";

            int recordcount = 0;
            // The affected-row count is discarded; only the status string from ExecNonSql reaches
            // the caller.
            return MySqlHelper.ExecNonSql(Sql, out recordcount);
        }
        #endregion

        #region 分页获取CRM客户邮箱咨询的商品列表
        /// <summary>
        /// 分页获取CRM客户邮箱咨询的商品列表
        /// </summary>
        public string GetPagingCustomerAttentionProductList(int pageIndex, int pageSize, string callPhone, out List<RECORDSHANGPIN> productList, out int recordCount)
        {
            DataTable dataTable = null;
            productList = null;
            recordCount = 0;
            string joinSql = "RecordShangPin P inner join PhoneRecord R on P.RDID = R.RD_ID";
            string selectSql = "P.*";
            string sort = "P.ID";
            string sortDirection = "DESC";
            string whereSql = "";
            // Only an exact empty string skips the filter; a null callPhone is unequal to "" and
            // enters this branch.
            if (callPhone != "")
            {
                callPhone = Common.SqlReplace(callPhone);
                whereSql += " and R.CallPhone = '" + callPhone + "'";
            }

            string result = SqlManager.MySqlHelper.GetPagingRecordIndex(pageIndex, pageSize, joinSql, selectSql, whereSql, sort, sortDirection, out recordCount, out dataTable);
            // On any other status productList stays null, so callers must check the returned code
            // before using it; rows arrive ordered by P.ID descending.
            if (result.Equals("000000"))
            {
                productList = new List<RECORDSHANGPIN>(dataTable.Rows.Count);
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    RECORDSHANGPIN product = new RECORDSHANGPIN();
                    product.Load(dataRow);
                    productList.Add(product);
                }
            }
            return result;
        }
        #endregion
    }

}
