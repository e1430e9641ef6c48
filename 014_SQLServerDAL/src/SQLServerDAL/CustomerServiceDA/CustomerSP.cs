/*
 * Holds stored procedure names as static read-only strings for customer service phone record
 * calls.
 */
using SqlHelper=DBUtility.SqlHelper;

namespace SQLServerDAL.CustomerServiceDA
{
    public class CustomerSP
    {
        #region

        //增加客户服务(还需要言论记录(PhoneRecordAdd))
        public static readonly string PhoneRecordAdd = "PhoneRecordAdd";
        public static readonly string sp_PhoneRecord_Status = "sp_PhoneRecord_Status";
        #endregion 
    }
}
