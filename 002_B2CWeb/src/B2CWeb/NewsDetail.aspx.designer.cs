namespace b2cWeb
{
    public partial class NewsDetail
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::b2cWeb.UserControl.top top1;
        protected global::System.Web.UI.WebControls.Label lblTitile;
        protected global::System.Web.UI.WebControls.Label lblbrief;
        protected global::System.Web.UI.WebControls.Label lblArticleContent;
    }
}
