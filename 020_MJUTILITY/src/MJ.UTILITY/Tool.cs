using System.Web;

namespace MJ.UTILITY
{
    /// <summary>
    /// 常用工具类
    /// </summary>
    public class Tool
    {
        /// <summary>
        /// 获取客户端IP地址
        /// </summary>
        /// <returns>IP地址</returns>
        public static string IPAddress()
        {
            return HttpContext.Current.Request.UserHostAddress;
        }
    }
}
