/*
 * Builds and sends the two account emails, for activation and for password reset, to the address
 * given to the constructor. Each method fills an EmailManage with subject, recipient and an HTML
 * body, then calls SendEmail. It passes that result on, putting the code 100001 in front of any
 * failure.
 */
using System;
using System.Text;
using b2cWebDAL;
using b2cModel;
using b2cCommon;
using System.Web.UI;

namespace b2cWebBLL
{
    /// <summary>
    /// 发邮件
    /// </summary>
    public class EmailSendBL
    {
        private string _toEmail;

        public EmailSendBL(string toEmail)
        {
            _toEmail = toEmail;
        }

        /// <summary>
        /// 发激活账号邮件
        /// </summary>
        /// <param name="activationCode">激活的随机码</param>
        /// <returns></returns>
        public string SendActivationEmail(int activationCode)
        {
            EmailManage emailManage = new EmailManage();
            emailManage.Subject = "海尚网帐户激活";
            emailManage.ToEmail = _toEmail;
            StringBuilder sb = new StringBuilder(200);
            // {0} is the recipient address and {1} the activation code. {1} appears both in the
            // link's query string and as a code shown for manual entry.
            sb.AppendFormat("请单击以下连接激活您的帐号完成注册<br><a href=\"http://www.lanlenex.com/useractivity.aspx?Email={0}&ActivationCode={1}\" target=\"_blank\">http://www.lanlenex.com/useractivity.aspx?Email={0}&ActivationCode={1}</a><br>如果没有显示上面的激活连接，请进入激活页面手动激活<br>激活页面地址:<a href=\"http://www.lanlenex.com/useractivity.aspx\" target=\"_blank\">http://www.lanlenex.com/useractivity.aspx</a><br>激活码:{1}", _toEmail, activationCode);
            emailManage.Body = sb.ToString();
            string res = emailManage.SendEmail();
            // Only results other than SUCCESS get the prefix, so callers can still compare against
            // def.SUCCESS; an error text X comes back as 100001X.
            if (!res.Equals(def.SUCCESS))
            {
                res = "100001" + res;
            }
            return res;
        }

        /// <summary>
        /// 发重置密码邮件
        /// </summary>
        /// <param name="userToken">找回密码的安全令牌</param>
        /// <returns></returns>
        public string SendChangePwdEmail(string userToken)
        {
            StringBuilder sb = new StringBuilder(200);
            // The token is the only query parameter of the reset link.
            sb.AppendFormat("请单击以下连接重新设置您的密码<br><a href=\"http://www.lanlenex.com/ChangePasswordAtForget.aspx?UserToken={0}\" target=\"_blank\">http://www.lanlenex.com/ChangePasswordAtForget.aspx?UserToken={0}</a>", userToken);
            EmailManage emailManage = new EmailManage();
            emailManage.Subject = "海尚网找回密码";
            emailManage.ToEmail = _toEmail;
            emailManage.Body = sb.ToString();
            string res = emailManage.SendEmail();
            if (!res.Equals(def.SUCCESS))
            {
                res = "100001" + res;
            }
            return res;
        }
    }
}
