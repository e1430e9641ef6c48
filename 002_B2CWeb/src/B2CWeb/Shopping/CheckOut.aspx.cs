/*
 * Builds the checkout page on its first request. After the login step runs, it fills five sections
 * from the saved order configuration: receiver, payment, shipping with delivery time, order note
 * and invoice. It then renders the cart rows and totals. Most sections have a read-only view, an
 * edit view and an edit link; a saved value shows the read-only view and link, and no saved value
 * opens the edit view. Payment and shipping choices are written as raw radio-button HTML with the
 * saved choice pre-checked, and an empty cart sends the user to the home page.
 */
using System;
using System.Text;
using System.Collections.Generic;

using System.Web;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using b2cWebBLL;
using b2cModel;
using b2cCommon;
using SiteCommon;

namespace b2cWeb
{
    public partial class Shopping_CheckOut : System.Web.UI.Page
    {
        /// <summary>
        /// These region ids stay 0 unless ReceiverInfoInit finds a saved address. They are
        /// protected, so the page's markup can reach them.
        /// </summary>
        protected int _countryId = 0;         //选择的国家
        protected int _provinceId = 0;        //选择的省
        protected int _cityId = 0;          //选择的城市
        protected int _regionId = 0;           //选择的区县

        /// <summary>
        /// The login operation runs on every request, postbacks included, before any section is
        /// built.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //用户登录操作处理
            UserLoginBL.Instance.LoginOperation();

            // These client-side handlers are attached on every request, so they are present after
            // postbacks too.
            txtPostalCode.Attributes.Add("onclick", "showPostalCode(event);");
            txtAddress.Attributes.Add("onfocus", "showAddressPart();");
            // Copies the posted return URL back into the hidden field so it is carried through
            // each postback.
            hidRetUrl.Value = Request.Form["hidRetUrl"];

            // Sections are built only on the first request; on postback the controls keep their
            // view-state values.
            if (!IsPostBack)
            {
                ReceiverInfoInit();

                PaymentInit();

                ShippingInit();

                OrderNoteInit();

                // CartInit may call Response.Redirect, which ends the response, so invoiceInit is
                // not reached when the cart is empty.
                CartInit();

                invoiceInit();
            }
        }

        /// <summary>
        /// 收货人信息初始化
        /// </summary>
        private void ReceiverInfoInit()
        {
            ConfigOrderAddressBL _bll = new ConfigOrderAddressBL();
            // A null result means no saved address, so only the edit table is shown and the region
            // ids stay 0.
            UserReceivingAddress _info = _bll.GetAddress();

            if (_info == null)
            {
                aEditReceiverInfo.Style.Add("display", "none");
                tbShowReceiverInfo.Style.Add("display", "none"); 
                tbEditReceiverInfo.Style.Add("display", "true");
                return;
            }

            _countryId = _info.CountryId;
            _provinceId = _info.ProvinceId;
            _cityId = _info.CityId;
            _regionId = _info.RegionId;

            // The text boxes take raw values; ASP.NET encodes TextBox output itself.
            txtFullName.Text = _info.FullName;
            txtAddress.Text = _info.Address;
            txtPostalCode.Text = _info.PostalCode;
            txtTel.Text = _info.Tel;
            txtMobilePhone.Text = _info.MobilePhone;

            // InnerHtml writes markup as given, so the display cells get HTML-encoded copies of
            // the same values.
            tdFullName.InnerHtml = HttpUtility.HtmlEncode(_info.FullName);
            tdAddress.InnerHtml = HttpUtility.HtmlEncode(_info.Address);
            tdPostalCode.InnerHtml = HttpUtility.HtmlEncode(_info.PostalCode);
            tdTel.InnerHtml = HttpUtility.HtmlEncode(_info.Tel);
            tdMobilePhone.InnerHtml = HttpUtility.HtmlEncode(_info.MobilePhone);

            tbEditReceiverInfo.Style.Add("display", "none");
            aEditReceiverInfo.Style.Add("display", "true");
            tbShowReceiverInfo.Style.Add("display", "true");
        }

        /// <summary>
        /// 支付方式初始化
        /// </summary>
        private void PaymentInit()
        {
            List<OrderPayment> _list;

            // The radio table is built here; if the list call fails, the panel gets an empty
            // string, but the show/edit toggle below still runs.
            StringBuilder _sb = new StringBuilder(500);

            //订单配置中的支付方式部分
            ConfigOrderPaymentBL _configPaymentBL = new ConfigOrderPaymentBL();
            OrderPayment _configPaymentInfo = _configPaymentBL.GetPayment();

            OrderPaymentBL _paymentBL = new OrderPaymentBL();
            string _result = _paymentBL.GetPaymentList(out _list);
            if (_result.Equals(def.SUCCESS))
            {
                _sb.Append("<table>");
                foreach (OrderPayment _row in _list)
                {
                    string _checked = "";
                    // Only the row whose id matches the saved payment is pre-checked; with no
                    // saved payment, none is.
                    if (_configPaymentInfo != null && _configPaymentInfo.PaymentId == _row.PaymentId)
                    { _checked = " checked=\"true\""; }

                    _sb.Append("<tr>");

                    _sb.Append("<td>");
                    // Every radio shares the name radPayment, so the browser allows one choice and
                    // posts its PaymentId. For PaymentId 3, the input gets id radPayment3 and
                    // value 3, and the label's for attribute points to it so clicking the text
                    // selects the radio.
                    _sb.Append("<input id=\"radPayment" + _row.PaymentId + "\"" + _checked);
                    _sb.Append(" name=\"radPayment\" type=\"radio\"");
                    _sb.Append(" value=\"" + _row.PaymentId + "\" />");
                    _sb.Append("</td>");

                    _sb.Append("<td>");
                    _sb.Append("<label id=\"labPayment" + _row.PaymentId + "\"");
                    _sb.Append(" for=\"radPayment" + _row.PaymentId + "\">" + _row.PaymentName + "</label>");
                    _sb.Append("</td>");

                    _sb.Append("</tr>");
                }
                _sb.Append("</table>");
            }
            divEditPaymentPanel.InnerHtml = _sb.ToString();

            // No saved payment opens the edit panel and hides the edit link. Otherwise the saved
            // name is shown with a link to reopen editing.
            if (_configPaymentInfo == null)
            {
                divEditPayment.Style.Add("display", "inline");
                divShowPayment.Style.Add("display", "none");
                aEditPayment.Style.Add("display", "none");
            }
            else
            {
                divShowPayment.InnerHtml = "支付方式：" + _configPaymentInfo.PaymentName;
                divEditPayment.Style.Add("display", "none");
                divShowPayment.Style.Add("display", "inline");
                aEditPayment.Style.Add("display", "inline");
            }
        }

        /// <summary>
        /// 配送方式初始化
        /// </summary>
        private void ShippingInit()
        {
            List<OrderShipping> _list;
            // Only the shipping option with id 2 gets the delivery-time dropdown and shows a
            // delivery time.
            int _RegionTodeyShippingId = 2;    //区内当天送达的送货方式Id

            StringBuilder _sb = new StringBuilder(500);

            //订单配置中的配送方式部分
            ConfigOrderShippingBL _configShippingBL = new ConfigOrderShippingBL();
            OrderShipping _configShippingInfo = _configShippingBL.GetShipping();

            //配送时间初始化
            string _sltArriveTime = "";   //配送时间选择框html内容
            string _arriveTime = "";     //配送时间内容
            // The delivery-time HTML is built before the loop so it can be placed inside the row
            // for shipping id 2.
            ArriveTimeInit(out _sltArriveTime, out _arriveTime);

            OrderShippingBL _shippingBL = new OrderShippingBL();
            string _result = _shippingBL.GetShippingList(out _list);
            if (_result.Equals(def.SUCCESS))
            {
                _sb.Append("<table>");
                foreach (OrderShipping _row in _list)
                {
                    string _checked = "";
                    // The saved shipping option is pre-checked, in the same way as payment.
                    if (_configShippingInfo != null && _configShippingInfo.ShippingId == _row.ShippingId)
                    { _checked = " checked=\"true\""; }

                    _sb.Append("<tr>");
                    _sb.Append("<td  valign=\"top\">");
                    _sb.Append("<input id=\"radShipping" + _row.ShippingId + "\"" + _checked);
                    _sb.Append(" name=\"radShipping\" type=\"radio\"");
                    _sb.Append(" value=\"" + _row.ShippingId + "\" />");
                    _sb.Append("</td>");

                    _sb.Append("<td>");
                    _sb.Append("<p><label id=\"labShipping" + _row.ShippingId + "\"");
                    _sb.Append(" for=\"radShipping" + _row.ShippingId + "\">" + _row.ShippingName + "</label>");
                    // When there are no delivery times, this adds an empty string and the row
                    // shows only its label.
                    if (_row.ShippingId == _RegionTodeyShippingId) { _sb.Append(_sltArriveTime); }
                    _sb.Append("</p>");
                    // Each option's description follows the label paragraph in the same cell.
                    _sb.Append(_row.Des);
                    _sb.Append("</td>");
                    _sb.Append("</tr>");
                }
                _sb.Append("</table>");
            }
            divEditShippingPanel.InnerHtml = _sb.ToString();

            if (_configShippingInfo == null)
            {
                divEditShipping.Style.Add("display", "inline");
                divShowShipping.Style.Add("display", "none");
                aEditShipping.Style.Add("display", "none");
            }
            else
            {
                string _content = "送货方式：" + _configShippingInfo.ShippingName;
                // The saved delivery time is added only when the saved shipping is id 2 and a
                // non-zero time id was saved.
                if (_configShippingInfo.ShippingId == _RegionTodeyShippingId)
                {
                    if (_arriveTime != "") { _content += "&nbsp;&nbsp;&nbsp;&nbsp;" + _arriveTime; }
                }
                divShowShipping.InnerHtml = _content;
                divEditShipping.Style.Add("display", "none");
                divShowShipping.Style.Add("display", "inline");
                aEditShipping.Style.Add("display", "inline");
            }
        }

        /// <summary>
        /// 配送时间初始化
        /// </summary>
        /// <param name="sltArriveTime">配送时间选择框html代码</param>
        /// <param name="sArriveTime">配送时间内容html代码</param>
        private void ArriveTimeInit(out string sltArriveTime, out string sArriveTime)
        {
            // The out parameters start as empty strings, so the caller gets "" when there is no
            // time list or no saved time.
            sltArriveTime = "";
            sArriveTime = "";
            StringBuilder _sb = new StringBuilder(200);

            //订单配置中的配送时间部分
            ConfigOrderArriveTimeBL _configBl = new ConfigOrderArriveTimeBL();
            OrderArriveTime _configInfo = _configBl.GetArriveTime();

            OrderArriveTimeBL _bl = new OrderArriveTimeBL();
            List<OrderArriveTime> _list = _bl.GetArriveTimeList();
            if (_list != null && _list.Count > 0)
            {
                _sb.Append("<select id=\"sltArriveTime\" name=\"sltArriveTime\">");
                // The leading option has value 0 as a "choose" prompt; 0 is also what the summary
                // below treats as no delivery time.
                _sb.AppendFormat("<option value=\"0\">请选择配送时间</option>");
                foreach (OrderArriveTime _info in _list)
                {
                    string _selected = "";
                    // The option matching the saved delivery time gets the selected attribute.
                    if (_configInfo != null && _configInfo.ArriveTimeId == _info.ArriveTimeId)
                    { _selected = " selected"; }

                    _sb.AppendFormat("<option value=\"{0}\"{1}>{2}</option>", _info.ArriveTimeId, _selected, _info.ArriveTimeNote);
                }
                _sb.Append("</select>");
            }
            sltArriveTime = _sb.ToString();

            // A saved time id of 0 is treated as no time, so no summary text is produced.
            if (_configInfo != null && _configInfo.ArriveTimeId != 0)
            {
                sArriveTime = "配送时间：" + _configInfo.ArriveTimeNote;
            }
        }

        /// <summary>
        /// 订单附言初始化
        /// </summary>
        private void OrderNoteInit()
        {
            string _note = "";

            bool _isAllowEdit = default(bool);
            ConfigOrderNoteBL _configBl = new ConfigOrderNoteBL();
            // GetOrderNote returns both the saved note and, through the out parameter, the flag
            // that picks which view is shown.
            _note = _configBl.GetOrderNote(out _isAllowEdit);

            txtOrderNote.Text = _note;
            // An empty note shows a placeholder word in the read-only view. Otherwise the note is
            // HTML-encoded because it goes into InnerHtml.
            divShowOrderNote.InnerHtml = (_note == "") ? "无" : HttpUtility.HtmlEncode(_note);

            // When the flag is false, the edit view is shown and the read-only view and link are
            // hidden. When it is true, the read-only view and link are shown.
            if (!_isAllowEdit)
            {
                divShowOrderNote.Style.Add("display", "none");
                aEditOrderNote.Style.Add("display", "none");
                divEditOrderNote.Style.Add("display", "inline");
            }
            else
            {
                divShowOrderNote.Style.Add("display", "inline");
                aEditOrderNote.Style.Add("display", "inline");
                divEditOrderNote.Style.Add("display", "none");
            }
        }

        /// <summary>
        /// 发票信息初始化
        /// </summary>
        private void invoiceInit()
        {
            // With no saved invoice, these defaults leave the name box empty and pass id 0 to the
            // dropdown selection.
            int _goodsTypeId = 0;

            string _typeName = "";
            string _invoiceName = "";

            ConfigOrderInvoiceBL _configBl = new ConfigOrderInvoiceBL();
            OrderInvoice _info = _configBl.GetInvoice();
            if (_info != null)
            {
                _goodsTypeId = _info.GoodsTypeId;
                _invoiceName = _info.InvoiceName;
                _typeName = _info.MyGoodsType.TypeName;
            }

            txtInvoiceName.Text = _invoiceName;

            List<GoodsType> _list;
            GoodsTypeBL _bl = new GoodsTypeBL();
            string _result = _bl.GetTypeList(out _list);
            if (_result.Equals(def.SUCCESS))
            {
                ddlGoodsType.DataTextField = "TypeName";
                ddlGoodsType.DataValueField = "TypeId";
                ddlGoodsType.DataSource = _list;
                ddlGoodsType.DataBind();
                // The prompt item is inserted after DataBind so it stays first, and its value "0"
                // equals the default _goodsTypeId when no invoice is saved.
                ddlGoodsType.Items.Insert(0, new ListItem("请选择发票内容", "0"));

                // The saved goods type id is passed as text because the dropdown holds string
                // values.
                Common.SelectOne(ddlGoodsType, _goodsTypeId.ToString());
            }
            
            // No saved invoice opens the edit view and hides the read-only view and link.
            if (_info == null)
            {
                aEditInvoice.Style.Add("display", "none");
                divShowInvoice.Style.Add("display", "none");
                divEditInvoice.Style.Add("display", "inline"); 
            }
            else
            {
                string _content = "发票抬头：";
                // An empty invoice title or goods type shows a placeholder word instead. The title
                // is HTML-encoded before it is joined into InnerHtml.
                _content += (_invoiceName == "") ? "无" : HttpUtility.HtmlEncode(_invoiceName);
                _content += "&nbsp;&nbsp;&nbsp;&nbsp;发票内容：";
                _content += (_typeName == "") ? "无" : _typeName;
                divShowInvoice.InnerHtml = _content;
                aEditInvoice.Style.Add("display", "inline");
                divShowInvoice.Style.Add("display", "inline");
                divEditInvoice.Style.Add("display", "none");
            }
        }

        /// <summary>
        /// 购物车初始化
        /// </summary>
        private void CartInit()
        {
            Dictionary<string, ShoppingCart> _dictCart;
            OrderInfo _order;
            // GetCarts returns the cart lines keyed by string and the order totals used in the
            // summary line.
            ShoppingCartBL.Instance.GetCarts(out _dictCart, out _order);

            // A null or empty cart shows a message and redirects to the home page, so no goods
            // table or totals are written.
            if (_dictCart == null || _dictCart.Count <= 0)
            {
                Common.alert("您的购物车中没有商品");
                Response.Redirect("/index.aspx");
                return;
            }

            StringBuilder _sb = new StringBuilder(500);
            foreach (ShoppingCart _cart in _dictCart.Values)
            {
                _sb.Append("<tr>");
                // The goods code and name both link to the product page for the row's GoodsId and
                // open in a new window.
                _sb.AppendFormat("<td><a href=\"/ProductInfo.aspx?GoodsId={0}\" target=\"_blank\">{1}</a></td>", _cart.GoodsId, _cart.GoodsNo);
                _sb.AppendFormat("<td><a href=\"/ProductInfo.aspx?GoodsId={0}\" target=\"_blank\">{1}</a></td>", _cart.GoodsId, _cart.GoodsName);
                _sb.AppendFormat("<td>{0}</td>", _cart.GoodsAttrDes);
                // The gift flag picks one of two fixed labels for the type column.
                _sb.AppendFormat("<td>{0}</td>", _cart.GiftFlag ? "礼品" : "商品"); 
                _sb.AppendFormat("<td>￥{0}</td>", _cart.ShopPrice);
                _sb.AppendFormat("<td>{0}</td>", _cart.Numeric);
                _sb.AppendFormat("<td>{0}</td>", _cart.PresentIntegralTotal);
                // The VIP discount cell stays blank unless the discount is positive.
                _sb.AppendFormat("<td>{0}</td>", _cart.VipDiscount > 0 ? _cart.VipDiscount.ToString() : "");
                _sb.AppendFormat("<td>{0}</td>", _cart.Amount);
                _sb.Append("</tr>");
            }
            tbOrderGoodsList.InnerHtml = _sb.ToString();

            string _presentAmount = "";
            // The gift-amount part appears only when PresentAmount is above 0. With PresentAmount
            // 0, GoodsNumber 3, FactAmount 120 and PresentIntegral 50, the line shows only the
            // count 3, the total 120 and the points 50.
            if (_order.PresentAmount > 0) { _presentAmount = "，赠送金额：" + _order.PresentAmount; } 
            string _table = "您购买的商品数量：" + _order.GoodsNumber + _presentAmount +
                "，合计总金额：" + _order.FactAmount + "，累计积分：" + _order.PresentIntegral;
            tdOrderStatInfo.InnerHtml = _table;
        }
    }
}
