/*
 * Completes a forgotten-password reset. Page_Load reads UserToken from the query string. The
 * button handler then checks the email format, the new-password rule, the repeated password and
 * the session captcha, in that order, and shows only the first failure in Label1. Only when all
 * four pass is the business layer asked to change the password for that email and token. On
 * def.SUCCESS the browser is redirected to a success page; otherwise the returned message is
 * shown.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text.RegularExpressions;//驗證表示式空間
namespace b2cWeb
{
    public partial class ChangePasswordAtForget : System.Web.UI.Page
    {
        private b2cWebBLL.UserForgetPwdBL userforgetpwdbl = new b2cWebBLL.UserForgetPwdBL();
        /// <summary>
        /// 用戶唯一標識
        /// </summary>
        private string getuserToken = "";
      
        protected void Page_Load(object sender, EventArgs e)
        {
            Label1.Visible = false;
            // The query is decoded as GB2312, so the token must have been URL-encoded in that
            // character set; Page_Load runs before the click handler on every postback, so
            // getuserToken is set before it is used.
            getuserToken = System.Web.HttpUtility.ParseQueryString(this.Request.Url.Query, System.Text.Encoding.GetEncoding("GB2312"))["UserToken"];
        }
        protected void linbtnEditPwd_Click(object sender, EventArgs e)
        {
            // Convert.ToString turns a missing session entry into an empty string, which the
            // captcha branch below rejects; both sides are lowercased, so the code is matched
            // without regard to case.
            string checkCode = Convert.ToString(Session["CheckCode4"]).ToLower();
            Label1.Visible = false;
            // Accepts six to twenty ASCII letters or digits only: "abc12" fails for length and
            // "abc_123" fails for the underscore.
            Regex regex1 = new Regex(@"^[a-zA-Z0-9]{6,20}$");
            Regex regex2 = new Regex(@"^\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");//郵箱的驗證規則
            string email = txtEmail.Text.Trim();
            string Newpwd1 = txtNewPwd1.Text.Trim();
            string Newpwd2 = txtNewPwd2.Text.Trim();
            string res;
            if (regex2.IsMatch(email) == false || email == string.Empty)
            {
                Label1.Visible = true;
                Label1.Text = "请确认邮箱的基本格式！！！";
            }
            else if (regex1.IsMatch(Newpwd1) == false || Newpwd1 == string.Empty)
            {
                Label1.Visible = true;
                Label1.Text = "请确认密码符合基本规则：密码要求由英文字母(A-Z大小写均可)、阿拉伯数字(0-9)组成且长度为6-20位字符。";
            }
            else if (Newpwd1 != Newpwd2)
            {
                Label1.Visible = true;
                Label1.Text = "对不起，您输入两次的密码不同，请再次检查。";
            }
            else if (checkCode == string.Empty || checkCode != txtCode.Text.ToLower())
            {
                Label1.Visible = true;
                Label1.Text = "请确认验证码的正确性！";
            }
            else
            {
                Label1.Visible = false;
                // The trimmed email and password are passed, so spaces typed around the new
                // password are not part of what is stored.
                res = userforgetpwdbl.ChangePassword(email, getuserToken, Newpwd1);
                if (res.Equals(b2cCommon.def.SUCCESS))
                {
                    Response.Redirect("ChangerPwdAtForgetSuccess.aspx");

                }
                else
                {
                    Label1.Visible = true;
                    Label1.Text = "异常！！" + res;
                }
            }
        }
    }
}
