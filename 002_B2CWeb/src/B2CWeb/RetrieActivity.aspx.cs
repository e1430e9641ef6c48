/*
 * Resends an account activation code by e-mail. On the button click, the session captcha
 * "CheckCode4" is read and removed at once, so each image allows one attempt. The e-mail box must
 * be non-empty and the lowercased code must match before UserActivityBL.GetActivationCodeAgain
 * runs. On success the user is redirected to FindPwdSendEmail.aspx with the address in the query
 * string; otherwise Label1 shows the reason.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using b2cWebBLL;
using b2cCommon;
namespace b2cWeb
{
    public partial class RetrieActivity : System.Web.UI.Page
    {
        UserActivityBL userActivitybl = new UserActivityBL();
        string checkcode;
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        protected void forgetPW_Click1(object sender, EventArgs e)
        {
            Label1.Visible = false;
            object sessionCode = Session["CheckCode4"];
            Session.Remove("CheckCode4");
            // With no session code, checkcode is null and can never equal valCode, which is always
            // a string, so a missing or reused image always fails the check.
            checkcode = sessionCode == null ? null : sessionCode.ToString().ToLower();
            string valCode = txtvalCode.Text.Trim().ToLower();
            string Email = txtEmail.Text.Trim();
            if (Email!="")
	        {
                if (checkcode == valCode)
	            {
                    string mgs = userActivitybl.GetActivationCodeAgain(Email);
                    if (mgs.Equals(def.SUCCESS))
                    {
                        Response.Redirect("FindPwdSendEmail.aspx?E_mail=" + Email);
                    }
                    else
                    {
                        Label1.Visible = true;
                        Label1.Text = mgs;
                    }
	            }
                else
                {
                    Label1.Visible = true;
                    Label1.Text = "验证码不正确！";
                }
	        }
            else
            {
                Label1.Visible = true;
                Label1.Text = "邮箱不能为空！";
            }
        }
    }
}
