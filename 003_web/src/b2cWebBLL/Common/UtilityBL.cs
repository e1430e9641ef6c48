/*
 * Static regular-expression checks for email addresses, user names and passwords, used by login,
 * account and address code before calling the data layer.
 */
using System.Text.RegularExpressions;

namespace b2cWebBLL
{
    /// <summary>
    /// 验证类
    /// </summary>
    public class CommonCheck
    {
        /// <summary>
        /// 校验邮箱
        /// </summary>
        /// <param name="email">待校验的邮箱</param>
        /// <returns>合法返回真</returns>
        public static bool CheckEmail(string email)
        {
            return Regex.IsMatch(email, @"^\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// 校验用户名为英文,数字
        /// </summary>
        /// <param name="username">待校验的用户名</param>
        /// <returns>合法返回真</returns>
        public static bool CheckUserName(string username)
        {
            // 3 to 18 word characters; \w also matches underscores and letters of any script.
            return Regex.IsMatch(username, @"^[\w]{3,18}$", RegexOptions.IgnoreCase);
        }

        /// 密码格式
        public static bool CheckPassword(string password)
        {
            // 6 to 20 word characters, so any punctuation such as ! makes a password fail.
            return Regex.IsMatch(password, @"^[\w]{6,20}$", RegexOptions.IgnoreCase);
        }

    }
}
