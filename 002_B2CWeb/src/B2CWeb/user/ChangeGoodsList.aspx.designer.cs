namespace b2cWeb.user
{
    public partial class ChangeGoodsList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::b2cWeb.UserControl.top top1;
        protected global::b2cWeb.UserControl.UserLeft userleft;
        protected global::System.Web.UI.WebControls.Repeater repGoodsList;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divShow;
    }
}
