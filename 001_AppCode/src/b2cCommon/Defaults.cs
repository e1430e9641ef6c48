/*
 * Holds shared status code strings and a file domain prefix read once from the FileDomain
 * application setting.
 */
using System.Configuration;
using System.Web;
using System.Data.SqlClient;

namespace b2cCommon 
{
    public class Defaults
    {
        public Defaults()
        { }

        public readonly static string SUCCESS = "000000";
        public readonly static string ABNORMAL = "111111";
        public readonly static string FileDomain = System.Configuration.ConfigurationSettings.AppSettings["FileDomain"];

    }
}
