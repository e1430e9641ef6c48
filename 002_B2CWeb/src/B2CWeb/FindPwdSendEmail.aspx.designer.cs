namespace b2cWeb
{
    public partial class FindPwdSendEmail
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::b2cWeb.UserControl.top top1;
        protected global::System.Web.UI.WebControls.Label Label1;
    }
}
