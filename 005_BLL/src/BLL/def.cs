/*
 * Static read-only strings shared by name: SUCCESS, ABNORMAL and FileDomain, each fixed once when
 * the class loads.
 */
using System.Data.SqlClient;
using System.Data.Sql;
using System.Web;

namespace BLL
{
    public class def
    {
        public static readonly string SUCCESS = "000000";

        public static readonly string ABNORMAL = "111111";
		public static readonly string FileDomain = "";
    }
}
