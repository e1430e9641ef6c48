namespace b2cWeb
{
    public partial class ChangePasswordAtForget
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::b2cWeb.UserControl.top top1;
        protected global::System.Web.UI.WebControls.TextBox txtEmail;
        protected global::System.Web.UI.WebControls.TextBox txtNewPwd1;
        protected global::System.Web.UI.WebControls.TextBox txtNewPwd2;
        protected global::System.Web.UI.WebControls.TextBox txtCode;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.LinkButton linbtnEditPwd;
    }
}
