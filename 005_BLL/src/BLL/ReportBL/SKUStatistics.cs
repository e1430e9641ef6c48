/*
 * Returns the DataSet from one static, shared report data object, passing all six string arguments
 * through unchanged.
 */
using System.Data;

namespace BLL.ReportBL
{
    public class SKUStatistics
    {
        public static readonly SQLServerDAL.ReportDA.SKUStatistics sku = new SQLServerDAL.ReportDA.SKUStatistics();

        public DataSet GetSKU(string start, string end, string orderfrom, string kwdm, string spdms, string paytype)
        {
            return sku.GetSKU(start, end, orderfrom, kwdm, spdms, paytype);
        }
    }
}
