/*
 * Builds a new SqlHelper bound to Config.B2CDBCONNSTR on every property read.
 */
using SiteCommon;

namespace b2cWebDAL
{
    public class SqlManager
    {
        public static SqlHelper MySqlHelper
        {
            get
            {
                return new SqlHelper(Config.B2CDBCONNSTR);
            }
        }
    }
}
