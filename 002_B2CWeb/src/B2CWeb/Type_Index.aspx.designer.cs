namespace b2cWeb
{
    public partial class Type_Index
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::b2cWeb.UserControl.top top;

        protected global::System.Web.UI.WebControls.Label LabelTemp;
    }
}
