/*
 * Shows one order's details by passing the orderId query value to OrderInfoBL.GetOrderById. Only
 * when that call returns def.SUCCESS are the receiver, shipping, payment, delivery-time, invoice
 * and remark labels filled and the order's goods bound to the rep1 repeater. Optional text fields
 * fall back to a fixed placeholder when null or empty, but an empty delivery time hides its label
 * instead. On any other result nothing is set, so the controls keep their markup defaults.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using b2cModel;
using b2cWebBLL;
using b2cCommon;
using SiteCommon;

namespace b2cWeb.user
{
    public partial class MyOrderInfo : System.Web.UI.Page
    {
        protected int orIndex = 0;
        /// <summary>
        /// Starts as an empty list and is replaced by the order's goods only after a successful
        /// lookup.
        /// </summary>
        protected List<OrderGoodsInfo> orderinfoList = new List<OrderGoodsInfo>();
        protected void Page_Load(object sender, EventArgs e)
        {
            getOrderInfo();
        }
        private void getOrderInfo()
        {

            int orderId = Common.GetInt(Request.QueryString["orderId"]);
            OrderInfoBL myOrderInfoBL = new OrderInfoBL();
            OrderInfo orderInfo = new OrderInfo();
            string check = "";

            check = myOrderInfoBL.GetOrderById(orderId, out orderInfo);
            if (check.Equals(def.SUCCESS))
            {
                this.lblname.Text = orderInfo.ReceiverName;
                this.lblAddress.Text = orderInfo.ReceiverAddress;
                this.lblPostCode.Text = orderInfo.ReceiverPostalCode;
                this.lbltelephone.Text = orderInfo.ReceiverTel;
                this.lblmodiletelephone.Text = orderInfo.ReceiverMobile;
                this.lblShipping.Text = orderInfo.MyOrderShipping.ShippingName;
                this.lblpayment.Text = orderInfo.MyOrderPayment.PaymentName;
                // A null or empty delivery note hides lbltime entirely rather than showing
                // placeholder text.
                if (orderInfo.MyOrderArriveTime.ArriveTimeNote == null || orderInfo.MyOrderArriveTime.ArriveTimeNote == "")
                {
                    lbltime.Visible = false;
                }
                else
                {
                    this.lbltime.Text = "送货时间在：" + orderInfo.MyOrderArriveTime.ArriveTimeNote;

                }
                if (orderInfo.MyOrderInvoice.InvoiceName == null || orderInfo.MyOrderInvoice.InvoiceName == "")
                {
                    this.lblInvoiceName.Text = "无";
                }
                else
                {
                    this.lblInvoiceName.Text = orderInfo.MyOrderInvoice.InvoiceName;
                }
                // Invoice content comes from the type name of the invoice's goods type, not from
                // the invoice itself.
                if (orderInfo.MyOrderInvoice.MyGoodsType.TypeName == null || orderInfo.MyOrderInvoice.MyGoodsType.TypeName == "")
                {
                    this.lblInvoiceContent.Text = "无";
                }
                else
                {
                    this.lblInvoiceContent.Text = orderInfo.MyOrderInvoice.MyGoodsType.TypeName;
                }
                if (orderInfo.Des == null || orderInfo.Des == "")
                {
                    this.lblRemark.Text = "无";
                }
                else
                {
                    this.lblRemark.Text = orderInfo.Des;
                }
                this.rep1.DataSource = orderInfo.MyOrderGoodsList;
                // The goods list is kept in orderinfoList as well as bound to rep1, replacing the
                // empty list the field started with.
                this.orderinfoList = orderInfo.MyOrderGoodsList;
                OrderGoodsInfo ss = new OrderGoodsInfo();
                this.rep1.DataBind();
                // The total shown is FactAmount, not a sum worked out from the bound goods.
                this.lblGoodsPrice.Text = orderInfo.FactAmount.ToString();
            }



        }



    }
}
