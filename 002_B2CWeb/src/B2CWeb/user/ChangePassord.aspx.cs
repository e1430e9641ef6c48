/*
 * Changes a password from the old password and a new one typed twice. Checks run in order, and the
 * first failure is shown in Label1: the old password must be non-empty, the new one must match the
 * six-to-twenty letter-or-digit rule, and the repeat must match. UserAccountBL.ChangePassword is
 * given only the two passwords, so which account it changes is decided inside the business layer.
 * Its result, success or the returned message, is shown in Label1.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using b2cWebBLL;
using b2cCommon;
using System.Text.RegularExpressions;//驗證表示式空間
namespace b2cWeb.user
{
    public partial class ChangePassord : System.Web.UI.Page
    {
        private UserAccountBL userAccountBl = new UserAccountBL();
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void linbtnEditPwd_Click(object sender, EventArgs e)
        {
            this.Label1.Visible = false;
            // Unlike the forgotten-password page, these inputs are not trimmed, so spaces around
            // the new password make it fail the pattern.
            string oldPassword = this.txtoldPwd.Text;
            string NewPassword = this.txtNewPwd1.Text;
            string newPwd2 = this.txtNewPwd2.Text;
            Regex regPwd = new Regex(@"^[a-zA-Z0-9]{6,20}$");
            if (oldPassword == "")
            {
                this.Label1.Visible = true;
                this.Label1.Text = "请输入旧的密码！！";
            }
            else if (regPwd.IsMatch(NewPassword) == false || NewPassword == "")
            {
                this.Label1.Visible = true;
                this.Label1.Text = "请验证新密码的基本规范！！";
            }
            else if (NewPassword != newPwd2)
            {
                this.Label1.Visible = true;
                this.Label1.Text = "密码不一致！";
            }
            else
            {
                string res = userAccountBl.ChangePassword(oldPassword, NewPassword);
                if (res.Equals(def.SUCCESS))
                {
                    this.Label1.Visible = true;
                    this.Label1.Text = "修改密码成功！";
                }
                else
                {
                    this.Label1.Visible = true;
                    this.Label1.Text = "修改密码错误 " + res;
                }
            }


        }
    }
}
