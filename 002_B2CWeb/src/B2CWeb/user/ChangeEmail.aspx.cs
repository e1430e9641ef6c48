/*
 * Changes the user's e-mail address from the click handler. The password box must be non-empty and
 * the new address must match the regular expression. Both values then go to
 * UserAccountBL.ChangeEmail, and Label1 shows either a success script or "failed" followed by the
 * returned status.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using b2cWeb.UserControl;
using b2cWebBLL;
using b2cCommon;
using System.Text.RegularExpressions;
namespace b2cWeb.user
{
    public partial class ChangeEmail : System.Web.UI.Page
    {
        UserAccountBL userAccountbl = new UserAccountBL();
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void linbtnEditEmail_Click(object sender, EventArgs e)
        {
            Label1.Visible = false;
            // newPwd is read from txtNewPwd1 and is the first argument to ChangeEmail. newPwd2
            // comes from txtnewEmail and is the address the pattern checks.
            string newPwd = txtNewPwd1.Text.Trim();
            string newPwd2 = txtnewEmail.Text.Trim();
            // The pattern needs word characters optionally joined by -, +, . or ', then an @, then
            // a domain with at least one dot. An address whose domain has no dot fails.
            Regex reg = new Regex(@"^\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");
            if (newPwd == "")
            {
                Label1.Visible = true;
                Label1.Text = "请输入我登录的密码";
            }
            else
            {
                if (!(reg.IsMatch(newPwd2) && newPwd2 != ""))
                {
                    Label1.Visible = true;
                    Label1.Text = "请输入邮箱的基本格式！";
                }
                else
                {
                    string sts = userAccountbl.ChangeEmail(newPwd, newPwd2);
                    if (sts.Equals(def.SUCCESS))
                    {
                        Label1.Visible = true;
                        // A Label writes its Text as raw HTML, so this script runs in the browser:
                        // it shows an alert and then reloads the page.
                        Label1.Text = "<script language='javascript' type='text/javascript'>alert('修改邮箱成功') ;  window.location.reload('ChangeEmail.aspx') ;</script>";
                        txtnewEmail.Text = "";
                    }
                    else
                    {
                        Label1.Visible = true;
                        Label1.Text = "修改邮箱失败 " + sts;
                    }
                }
            }
        }
    }
}
