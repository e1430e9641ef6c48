namespace b2cWeb
{
    public partial class UserActivity
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::b2cWeb.UserControl.top top1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl main;
        protected global::System.Web.UI.WebControls.TextBox txtEmail;
        protected global::System.Web.UI.WebControls.TextBox txtActivationCode;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.LinkButton linkbtnActity;
        protected global::System.Web.UI.WebControls.LinkButton linkbtnClear;
    }
}
