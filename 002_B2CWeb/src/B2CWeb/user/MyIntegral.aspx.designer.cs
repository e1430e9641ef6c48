namespace b2cWeb.user
{
    public partial class MyIntegral
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::b2cWeb.UserControl.top top1;
        protected global::b2cWeb.UserControl.UserLeft userleft1;
        protected global::System.Web.UI.WebControls.Label tRealname;
        protected global::System.Web.UI.WebControls.Label tIntegrol;
    }
}
