/*
 * Static regex checks for e-mail, user name, password, mobile and landline formats, each reporting
 * whether the whole string matches. A null argument makes Regex.IsMatch throw
 * ArgumentNullException.
 */
using System;
using System.Text.RegularExpressions;

namespace BLL
{
    public class CommonCheck
    {
        /// <summary>
        /// 电子邮件验证
        /// </summary>
        /// <param name="email">输入email字符串</param>
        /// <returns>格式正确返回True，否则False</returns>
        public static bool CheckEmail(String email)
        {
            string rs = @"^\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$";
            return Regex.IsMatch(email, rs, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// 验证用户名，由字母、数字、下划线组成
        /// </summary>
        /// <param name="username">输入username字符串</param>
        /// <returns>格式正确返回True，否则False</returns>
        public static bool CheckUserName(String username)
        {
            // Accepts 3 to 18 word characters, which in .NET include Unicode letters and digits as
            // well as the underscore. "ab" fails and "abc_1" passes.
            string rs = @"^[\w]{3,18}$";
            return Regex.IsMatch(username, rs, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// 密码认证
        /// </summary>
        /// <param name="password">输入password字符串</param>
        /// <returns>格式正确返回True，否则False</returns>
         public static bool CheckPassword(String password)
        {
            // Same rule as CheckUserName, so punctuation such as ! makes a password fail.
            string rs = @"^[\w]{3,18}$";
            return Regex.IsMatch(password, rs, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// 手机号码认证
        /// </summary>
        /// <param name="mobilePhone">输入mobilePhone字符串</param>
        /// <returns>格式正确返回True，否则False</returns>
        public static bool CheckMobilePhone(String mobilePhone)
        {
            //指定正则表达式的验证规则(手机格式1开头11位)
            string pattern = @"^1[\d]{10}$";
            // Requires a 1 followed by exactly 10 digits, 11 in all. "13800138000" passes and
            // "1380013800" fails.
            return Regex.IsMatch(mobilePhone, pattern, RegexOptions.IgnoreCase);
        }


        /// <summary>
        /// 固定电话认证
        /// </summary>
        /// <param name="tel">输入tel字符串</param>
        /// <returns>格式正确返回True，否则False</returns>
        public static bool CheckTel(String tel)
        {
            //指定正则表达式的验证规则(电话格式：0～5位区号（数字）+可选'-' +5～10位电话号码（数字）)
            string pattern = @"^[\d]{0,5}[\-]?[\d]{5,10}$";
            // Because the prefix may have zero digits, a bare "12345" passes. "010-12345678"
            // passes with prefix "010", and the digits total at most 15.
            return Regex.IsMatch(tel, pattern, RegexOptions.IgnoreCase);
        }

    }
}
