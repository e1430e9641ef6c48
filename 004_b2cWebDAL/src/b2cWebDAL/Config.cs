/*
 * Exposes application settings: a file domain read once at type load, and a connection string
 * decrypted on every read.
 */
using System.Configuration;
using MJ.UTILITY;

namespace b2cWebDAL
{
	public class Config
	{
		public Config()
		{
		}
        public static readonly string FileDomain = ConfigurationSettings.AppSettings["FileDomain"];

		public static string B2CDBCONNSTR
        {
			get
            {
				var s = ConfigurationSettings.AppSettings["B2CDBCONNSTR"];
				return SimpleDESLIB.Decrypt(s);
			}
		}
    }
}
