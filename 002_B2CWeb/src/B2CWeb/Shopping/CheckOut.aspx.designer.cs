namespace b2cWeb
{
    public partial class Shopping_CheckOut
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::b2cWeb.UserControl.top top1;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aEditReceiverInfo;
        protected global::System.Web.UI.HtmlControls.HtmlTable tbEditReceiverInfo;
        protected global::System.Web.UI.WebControls.TextBox txtFullName;
        protected global::System.Web.UI.WebControls.TextBox txtAddress;
        protected global::System.Web.UI.WebControls.TextBox txtPostalCode;
        protected global::System.Web.UI.WebControls.TextBox txtTel;
        protected global::System.Web.UI.WebControls.TextBox txtMobilePhone;
        protected global::System.Web.UI.HtmlControls.HtmlTable tbShowReceiverInfo;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdFullName;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdAddress;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdPostalCode;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdTel;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdMobilePhone;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aEditPayment;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divEditPayment;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divEditPaymentPanel;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divShowPayment;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aEditShipping;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divEditShipping;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divEditShippingPanel;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divShowShipping;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aEditInvoice;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divEditInvoice;
        protected global::System.Web.UI.WebControls.TextBox txtInvoiceName;
        protected global::System.Web.UI.WebControls.DropDownList ddlGoodsType;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divShowInvoice;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aEditOrderNote;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divEditOrderNote;
        protected global::System.Web.UI.WebControls.TextBox txtOrderNote;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divShowOrderNote;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdOrderStatInfo;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tbOrderGoodsList;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hidRetUrl;
    }
}
