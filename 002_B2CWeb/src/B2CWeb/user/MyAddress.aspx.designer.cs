namespace b2cWeb.user
{
    public partial class MyAddress
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::b2cWeb.UserControl.top top1;
        protected global::b2cWeb.UserControl.UserLeft UserLeft1;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtName;
        protected global::System.Web.UI.HtmlControls.HtmlSelect stCountry;
        protected global::System.Web.UI.HtmlControls.HtmlSelect stProvince;
        protected global::System.Web.UI.HtmlControls.HtmlSelect stCity;
        protected global::System.Web.UI.HtmlControls.HtmlSelect stRegion;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtPostCode;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtAddress;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtPhone;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtTel;
    }
}
