namespace b2cWeb
{
    public partial class emailtest
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
