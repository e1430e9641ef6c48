/*
 * Forwards balance-account report queries to one shared report data object. Each returns its
 * string result and hands back the DataSet through an out parameter.
 */
using System.Data;

namespace BLL.ReportBL
{
    public class BalanceAccount
    {
        /// <summary>
        /// Because this field is static, every BalanceAccount instance uses this single data
        /// object.
        /// </summary>
        public static readonly SQLServerDAL.ReportDA.BalanceAccount ba = new SQLServerDAL.ReportDA.BalanceAccount();

        public string GetBalanceAccount(string usercode, string order, int status, string qishustart, string qishuend, string sharestart, string shareend, string givestart, string giveend, out DataSet ds)
        {
            return ba.GetBalanceAccount(usercode, order, status, qishustart, qishuend, sharestart, shareend, givestart, giveend, out ds);
        }

        public string GetOrder(out DataSet ds)
        {
            return ba.GetOrder(out ds);
        }

        /// <summary>
        /// Differs from GetOrder(out ds) only by passing usercode to the matching data overload.
        /// </summary>
        public string GetOrder(string usercode, out DataSet ds)
        {
            return ba.GetOrder(usercode, out ds);
        }
        //股东分账查询
        public string ShareBalanceAccount(string usercode, string startdate, string enddate, int sharestatus, int orderstatus, out DataSet ds)
        {
            // All six arguments go through unchanged, including both status integers.
            return ba.ShareBalanceAccount(usercode, startdate, enddate, sharestatus, orderstatus, out ds);
        }
    }
}
