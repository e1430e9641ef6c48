namespace b2cWeb.user
{
    public partial class ChangeEmailSuccess
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;

        protected global::b2cWeb.UserControl.top top1;

        protected global::System.Web.UI.WebControls.Label Label1;
    }
}
