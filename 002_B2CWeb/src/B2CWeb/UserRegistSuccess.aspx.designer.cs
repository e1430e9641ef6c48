namespace b2cWeb
{
    public partial class UserRegistSuccess
    {
        protected global::b2cWeb.UserControl.top top1;
        protected global::System.Web.UI.WebControls.Label Label1;
    }
}
