namespace b2cWeb.user
{
    public partial class MyOrderProductList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::b2cWeb.UserControl.top top1;
        protected global::b2cWeb.UserControl.UserLeft userleft;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divShow;
        protected global::System.Web.UI.WebControls.Repeater rep1;
        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    }
}
