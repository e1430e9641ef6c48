/*
 * Holds HTML email bodies as format strings. ActivityBody takes the address as {0} and the
 * activation code as {1}, and FindPasswordBody takes the reset token as {0}.
 */
using b2cWebDAL;
using b2cCommon;
using b2cModel;

namespace b2cWebBLL
{
    /// <summary>
    /// 邮件主体信息
    /// </summary>
    public class EmailBody
    {
        /// <summary>
        /// 激活主题
        /// </summary>
        public const string ActivityBody = "请单击以下连接激活您的帐号完成注册<br><a href=\"http://www.lanlenex.com/useractivity.aspx?Email={0}&ActivationCode={1}\" target=\"_blank\">http://www.lanlenex.com/useractivity.aspx?Email={0}&ActivationCode={1}</a><br>如果没有显示上面的激活连接，请进入激活页面手动激活<br>激活页面地址:<a href=\"http://www.lanlenex.com/useractivity.aspx\" target=\"_blank\">http://www.lanlenex.com/useractivity.aspx</a><br>激活码:{1}";
        /// <summary>
        /// Same text as the body SendChangePwdEmail builds inline.
        /// </summary>
        public const string FindPasswordBody = "请单击以下连接重新设置您的密码<br><a href=\"http://www.lanlenex.com/ChangePasswordAtForget.aspx?UserToken={0}\" target=\"_blank\">http://www.lanlenex.com/ChangePasswordAtForget.aspx?UserToken={0}</a>";
    }
}
