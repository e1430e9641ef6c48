/*
 * Drives password recovery by email in two steps. FindPassword looks up the account's registration
 * time, builds an encrypted token and has it mailed; ChangePassword later takes that token back,
 * decrypts it, checks its age and email, then stores the hashed new password. The token is the
 * only state passed between the two calls: a random number, the email, the registration time and
 * the issue time, joined by '|'. Results come back as strings, with b2cCommon.def.SUCCESS marking
 * success.
 */
using System;
using System.Text;
using b2cWebDAL;
using MJ.UTILITY;
using System.Web;

namespace b2cWebBLL
{
    public class UserForgetPwdBL
    {
        private UserInfoDA mUserDA = new UserInfoDA();

        /// <summary>
        /// 根据邮箱找回密码
        /// </summary>
        /// <param name="email">找回密码的邮箱</param>
        public string FindPassword(string email)
        {
            DateTime regTime;
            if (!CommonCheck.CheckEmail(email))
            {
                return "邮箱错误";
            }
            // The data layer fills regTime; any non-success message is returned unchanged and no
            // mail is sent.
            string res = mUserDA.FindPassword(email, out regTime);
            if (res.Equals(b2cCommon.def.SUCCESS))
            {
                EmailSendBL emailSend = new EmailSendBL(email);
                res = emailSend.SendChangePwdEmail(GetUserToken(email, regTime));
            }
            return res;
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="userEmail">用户邮箱</param>
        /// <param name="userToken">操作密钥,Email和Timestamp的加密,一天内有效</param>
        /// <param name="newPassword">新的密码</param>
        public string ChangePassword(string userEmail, string userToken, string newPassword)
        {
            if (!CommonCheck.CheckEmail(userEmail))
            {
                return "您输入的邮箱不正确";
            }
            if (!CommonCheck.CheckPassword(newPassword))
            {
                return "密码长度必须在6-20之间";
            }
            // The hash is computed before the token is checked, so it runs even when the token is
            // later rejected.
            newPassword =SiteCommon.Common.Md5Psw32(newPassword);
            string regTime;
            string tokenEmail;
            string res = GetUserInfoByUserToken(userToken, out tokenEmail, out regTime);
            if (res.Equals(b2cCommon.def.SUCCESS))
            {
                if (string.Compare(tokenEmail, userEmail, true) != 0)
                {
                    return "您输入的邮箱不正确,请勿非法操作!";
                }
                // regTime is the token's string in the yyyyMMddHHmmss form from GetUserToken, not
                // a DateTime.
                res = mUserDA.ChangePasswordAtForget(tokenEmail, regTime, newPassword);
            }
            return res;
        }

        /// <summary>
        /// 根据邮箱、注册时间和产生时间产生操作令牌(一天内有效)
        /// </summary>
        /// <param name="email"></param>
        /// <param name="regTime"></param>
        /// <returns></returns>
        private string GetUserToken(string email,DateTime regTime)
        {
            // Field order is random number, email, registration time, issue time;
            // GetUserInfoByUserToken reads them back by these positions.
            string token = b2cCommon.Function.GetRandNum().ToString() + "|" + email+"|" + regTime.ToString("yyyyMMddHHmmss") + "|" + DateTime.Now.ToString("yyyyMMddHHmmss");
            token = SimpleDESLIB.Encrypt(token);
            token = SimpleDESLIB.Encrypt(token);
            token = SimpleDESLIB.Encrypt(token);
            // The encrypted text is URL-encoded with GB2312 so it can be placed in an emailed
            // link.
            token = HttpUtility.UrlEncode(token, Encoding.GetEncoding("GB2312"));
            return token;
        }

        /// <summary>
        /// 根据操作令牌获取邮箱和注册时间
        /// </summary>
        /// <param name="userToken"></param>
        /// <param name="email"></param>
        /// <param name="regTimeStamp"></param>
        /// <returns></returns>
        private string GetUserInfoByUserToken(string userToken, out string email, out string regTimeStamp)
        {
            email = "";
            regTimeStamp = "";
            try
            {
                userToken = SimpleDESLIB.Decrypt(userToken);
                userToken = SimpleDESLIB.Decrypt(userToken);
                userToken =SimpleDESLIB.Decrypt(userToken);
                // Index 0, the random number, is skipped; only indexes 1 to 3 are read.
                email = userToken.Split('|')[1];
                regTimeStamp = userToken.Split('|')[2];
                // A token issued at time T is accepted until T plus one day, after which this
                // branch rejects it.
                if (DateTime.ParseExact(userToken.Split('|')[3], "yyyyMMddHHmmss", null).AddDays(1) < DateTime.Now)
                {
                    return "用户令牌已失效";
                }
                return b2cCommon.def.SUCCESS;
            }
            catch
            {
                return "用户令牌错误";
            }
        }
    }
}
