namespace b2cWeb.user
{
    public partial class MyGrade
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::b2cWeb.UserControl.top top1;
        protected global::b2cWeb.UserControl.UserLeft UserLeft1;
        protected global::System.Web.UI.WebControls.Label labGrade;
        protected global::System.Web.UI.WebControls.Label lblIntegral;
    }
}
