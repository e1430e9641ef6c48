/*
 * Forwards one account query, with user code, type and start and end strings, to a static shared
 * report data object and fills the DataSet through out.
 */
using System.Data;

namespace BLL.ReportBL
{
    public class IntergalAccount
    {
        public static readonly SQLServerDAL.ReportDA.IntergalAccount ia = new SQLServerDAL.ReportDA.IntergalAccount();

        public string GetIntergalAccount(string usercode, int type, string start, string end, out DataSet ds)
        {
            return ia.GetIntergalAccount(usercode, type, start, end, out ds);
        }
    }
}
