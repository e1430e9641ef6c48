/*
 * Reads one customer's order lines a page at a time and turns each row into a SHANGPIN object.
 * GetPagingGoodsList builds the table, column, key, filter and sort strings for the paging helper.
 * It maps the returned rows only when the helper's result code is "000000", and returns that code
 * in every case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static SQLServerDAL.SqlManager;
using System.Data;
namespace SQLServerDAL
{
    public class MyGoodsListDA
    {
        public string GetPagingGoodsList(int pageIndex, int pageSize, string userId, out int recordCount, out List<Model.SHANGPIN> orderGoodsList)
        {
            // orderGoodsList stays null unless the result code is "000000", so callers must check
            // the returned code before using the list.
            recordCount = 0;
             orderGoodsList = null;
             DataTable dt = null;
             string tableName, keyName, groupName, where, orderBy;
             tableName = "[ORDERDETAIL] LEFT JOIN [ORDERDOC] ON [ORDERDETAIL].[OD_ID]=[ORDERDOC].[ORDER_ID] ";
             // The SPMC subquery uses CA_NAME when it is longer than one character and falls back
             // to the SHANGPIN name otherwise.
             groupName = "[ORDERDETAIL].[OD_ID],[OD_CMDCODE], SPMC=(SELECT CASE WHEN LEN([COMMODITY_AUTO].[CA_NAME])>1 THEN COMMODITY_AUTO.CA_NAME ELSE SHANGPIN.[SPMC] END FROM [SHANGPIN] LEFT JOIN [COMMODITY_AUTO] ON SHANGPIN.[SPDM]=COMMODITY_AUTO.[CA_CODE] WHERE SHANGPIN.[SPDM]=[ORDERDETAIL].[OD_CMDCODE]),[ORDERDOC].[ORDER_CREATEDATE],[ORDERDOC].[ORDER_CUSTOMERCODE]";
             keyName = "[ORDERDETAIL].[OD_CMDCODE]";
             where = "[ORDER_CUSTOMERCODE]='" + (userId ?? string.Empty).Replace("'", "''") + "'";
             orderBy = "DESC";
             string result = MySqlHelper.GetPagingRecordIndex(pageIndex, pageSize, tableName, groupName, where, keyName, orderBy, out recordCount, out dt);

             if (result.Equals("000000"))
             {
                 orderGoodsList = new List<Model.SHANGPIN>(dt.Rows.Count);
                 foreach (DataRow row in dt.Rows)
                 {

                     Model.SHANGPIN shangPin = new Model.SHANGPIN();
                     shangPin.SPDM = SiteCommon.Common.GetString(row["OD_CMDCODE"]);
                     // The SHANGPIN fields carry order data here: SPTM gets the order date, TZSY
                     // gets the OD_ID and PIC gets the customer code.
                     shangPin.SPTM = SiteCommon.Common.GetString(row["ORDER_CREATEDATE"]);
                     shangPin.TZSY = SiteCommon.Common.GetString(row["OD_ID"]);
					 shangPin.SPMC = SiteCommon.Common.GetString(row["SPMC"]);
                     shangPin.PIC = SiteCommon.Common.GetString(row["ORDER_CUSTOMERCODE"]);
                     orderGoodsList.Add(shangPin);
                 }
             }
             return result;
        }
    }
}
