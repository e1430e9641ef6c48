namespace b2cWeb.user
{
    public partial class UserInfo
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::b2cWeb.UserControl.top top1;
        protected global::b2cWeb.UserControl.UserLeft UserLeft1;
        protected global::System.Web.UI.WebControls.Label lblUserId;
        protected global::System.Web.UI.WebControls.TextBox txtNickName;
        protected global::System.Web.UI.WebControls.TextBox txtRealName;
        protected global::System.Web.UI.WebControls.RadioButton radman;
        protected global::System.Web.UI.WebControls.RadioButton radwoman;
        protected global::System.Web.UI.WebControls.DropDownList ddlyear;
        protected global::System.Web.UI.WebControls.DropDownList ddlMonth;
        protected global::System.Web.UI.WebControls.DropDownList ddldata;
        protected global::System.Web.UI.HtmlControls.HtmlSelect stCountry;
        protected global::System.Web.UI.HtmlControls.HtmlSelect stProvince;
        protected global::System.Web.UI.HtmlControls.HtmlSelect stCity;
        protected global::System.Web.UI.HtmlControls.HtmlSelect stRegion;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtPostCode;
        protected global::System.Web.UI.WebControls.TextBox txtAddress;
        protected global::System.Web.UI.WebControls.TextBox txtIDCard;
        protected global::System.Web.UI.WebControls.TextBox txtMobliePhone;
        protected global::System.Web.UI.WebControls.TextBox txtTel;
        protected global::System.Web.UI.WebControls.TextBox txtMsn;
        protected global::System.Web.UI.WebControls.TextBox txtQQ;
        protected global::System.Web.UI.WebControls.DropDownList ddlWork;
        protected global::System.Web.UI.WebControls.DropDownList ddlIncome;
        protected global::System.Web.UI.WebControls.CheckBoxList CheckBoxList1;
        protected global::System.Web.UI.WebControls.TextBox txtIntro;
        protected global::System.Web.UI.WebControls.LinkButton linkBtnEdit;
        protected global::System.Web.UI.WebControls.Label lbltest;
    }
}
