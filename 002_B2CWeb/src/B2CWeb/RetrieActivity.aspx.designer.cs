namespace b2cWeb
{
    public partial class RetrieActivity
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::b2cWeb.UserControl.top top1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox txtEmail;
        protected global::System.Web.UI.WebControls.TextBox txtvalCode;
        protected global::System.Web.UI.WebControls.LinkButton userRegist;
        protected global::System.Web.UI.WebControls.LinkButton forgetPW;
    }
}
