/*
 * Returns the DataSet from one static, shared report data object, passing all five string
 * arguments through unchanged.
 */
using System.Data;

namespace BLL.ReportBL
{
    public class KSXSStatistics
    {
        public static readonly SQLServerDAL.ReportDA.KSXSStatistics ksxs = new SQLServerDAL.ReportDA.KSXSStatistics();

        public DataSet GetKSXS(string start, string end, string orderfrom, string kwdm, string spdms)
        {
            return ksxs.GetKSXS(start, end, orderfrom, kwdm, spdms);
        }
    }
}
