/*
 * Inserts and pages RecordCategory rows through SqlManager.MySqlHelper, using SQL text built from
 * strings after text values pass through SiteCommon.Common.SqlReplace. Paging joins each category
 * to PhoneRecord on RDID = RD_ID, sorts by highest ID first, and loads each returned row into a
 * model with Load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace SQLServerDAL.CustomerServiceDA
{
    public class RecordCategoryDA
    {
        public string Add(Model.RECORDCATEGORY recordCategory)
        {
            // The replaced text is written back onto the caller's model object, so the caller sees
            // the altered CategoryName after the call.
            recordCategory.CategoryName = SiteCommon.Common.SqlReplace(recordCategory.CategoryName);

            string sql = "insert into RecordCategory(RDID,CategoryName)" +
                    "values(" + recordCategory.RDID + ",'" + recordCategory.CategoryName + "')";

            // The generated key comes back through the out parameter but is dropped; only the
            // helper's status string is returned.
            int generatedKey = 0;
            return SqlManager.MySqlHelper.ExecNonSql(sql, out generatedKey);
        }



        public string GetCustomerAttentionCategoryList(int pageIndex, int pageSize, string callPhone, out List<Model.RECORDCATEGORY> recordCategoryList, out int recordCount)
        {
            recordCategoryList = null;
            recordCount = 0;

            string tbName = "RecordCategory C inner join PhoneRecord R on C.RDID = R.RD_ID";
            string fieldList = "C.*";
            string sortField = "C.ID";
            string sortType = "DESC";
            string condition = "";
            if (callPhone != "")
            {
                callPhone = SiteCommon.Common.SqlReplace(callPhone);
                condition += " and R.CallPhone = '" + callPhone + "'";
            }

            DataTable dt;
            string result = SqlManager.MySqlHelper.GetPagingRecordIndex(pageIndex, pageSize, tbName, fieldList, condition, sortField, sortType, out recordCount, out dt);
            // The list is built only when the helper returns this exact status. For any other
            // result the caller gets a null list and whatever count the helper set.
            if (result.Equals("000000"))
            {
                recordCategoryList = new List<Model.RECORDCATEGORY>(dt.Rows.Count);
                foreach (DataRow dr in dt.Rows)
                {
                    Model.RECORDCATEGORY model = new Model.RECORDCATEGORY();
                    model.Load(dr);
                    recordCategoryList.Add(model);
                }
            }

            return result;
        }


    }
}
