namespace b2cWeb.user
{
    public partial class PublishComment
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::b2cWeb.UserControl.top top1;
        protected global::b2cWeb.UserControl.UserLeft userleft;
        protected global::System.Web.UI.WebControls.Label lblGoodsName;
        protected global::System.Web.UI.WebControls.Label lbl;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hiddenInfo;
        protected global::System.Web.UI.WebControls.TextBox title;
        protected global::System.Web.UI.WebControls.TextBox txtCont;
        protected global::System.Web.UI.WebControls.LinkButton linkbutton1;
        protected global::System.Web.UI.WebControls.LinkButton linkbutton2;
    }
}
