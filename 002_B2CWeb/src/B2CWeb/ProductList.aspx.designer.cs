namespace b2cWeb
{
    public partial class ProductList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::b2cWeb.UserControl.top top;
        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    }
}
