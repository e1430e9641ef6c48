namespace b2cWeb.user
{
    public partial class UserIndex
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::b2cWeb.UserControl.top top1;
        protected global::b2cWeb.UserControl.UserLeft userleft;
        protected global::System.Web.UI.WebControls.Repeater repGoodsAwork;
        protected global::System.Web.UI.WebControls.Repeater repGoodsActivity;
        protected global::System.Web.UI.WebControls.Repeater repGoodsComment;
        protected global::System.Web.UI.WebControls.Repeater repGoodsQuestion;
    }
}
