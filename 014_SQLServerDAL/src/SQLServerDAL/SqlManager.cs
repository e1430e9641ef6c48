/*
 * Each read of MySqlHelper builds a new SiteCommon.SqlHelper on Config.B2CDBCONNSTR.
 */
namespace SQLServerDAL
{
    public class SqlManager
    {
        public static SiteCommon.SqlHelper MySqlHelper
        {
            get { return new SiteCommon.SqlHelper(Config.B2CDBCONNSTR); }
        }
    }
}
