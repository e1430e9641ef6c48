namespace b2cWeb.user
{
    public partial class MyOrderInfo
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::b2cWeb.UserControl.top top1;
        protected global::System.Web.UI.WebControls.Label lblOrderId;
        protected global::System.Web.UI.WebControls.Label lblname;
        protected global::System.Web.UI.WebControls.Label lblAddress;
        protected global::System.Web.UI.WebControls.Label lblPostCode;
        protected global::System.Web.UI.WebControls.Label lbltelephone;
        protected global::System.Web.UI.WebControls.Label lblmodiletelephone;
        protected global::System.Web.UI.WebControls.Label lblpayment;
        protected global::System.Web.UI.WebControls.Label lblShipping;
        protected global::System.Web.UI.WebControls.Label lbltime;
        protected global::System.Web.UI.WebControls.Label lblInvoiceName;
        protected global::System.Web.UI.WebControls.Label lblInvoiceContent;
        protected global::System.Web.UI.WebControls.Label lblRemark;
        protected global::System.Web.UI.WebControls.Label lblGoodsPrice;
        protected global::System.Web.UI.WebControls.Repeater rep1;
    }
}
