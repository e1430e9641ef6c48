namespace b2cWeb
{
    public partial class Index
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::b2cWeb.UserControl.top top;
    }
}
