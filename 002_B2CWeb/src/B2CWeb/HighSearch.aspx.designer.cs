namespace b2cWeb
{
    public partial class HighSearch
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::b2cWeb.UserControl.top top1;
    }
}
