namespace b2cWeb
{
    public partial class CheckCode
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
