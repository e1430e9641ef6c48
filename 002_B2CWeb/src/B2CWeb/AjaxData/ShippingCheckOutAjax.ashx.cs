/*
 * Receives checkout-page AJAX posts and acts on the numeric form field type. Values 1 to 5 each
 * store one checkout choice (receiver, payment, shipping with arrival time, note, invoice) through
 * its own configuration business object, and 6 builds and inserts the order. Every branch returns
 * a status string, which is written to the response unchanged; a type outside 1 to 6 writes an
 * empty body. Placing the order checks the session check code, takes the current cart from
 * ShoppingCartBL.Instance and reads all receiver, shipping, payment, note and invoice fields again
 * from the same post. After a successful insert it clears the cart and each configuration store.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.SessionState;
using b2cModel;
using b2cWebBLL;
using b2cCommon;

namespace b2cWeb.AjaxData
{
    /// <summary>
    /// ShippingCheckOutAjax 的摘要说明
    /// 送货结帐Ajax类
    /// </summary>
    [WebService(Namespace = "http://shop.example/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class ShippingCheckOutAjax : IHttpHandler, IRequiresSessionState
    {

        /// <summary>
        /// IRequiresSessionState on the class gives this method session access, which AddOrder
        /// needs to read the check code.
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            string result = "";
            int type = SiteCommon.Common.GetInt(context.Request.Form["type"]);
            if (type == 1)
            {
                //保存收货人信息
                result = AddReceiverInfo(context);
            }
            else if (type == 2)
            {
                //保存支付方式
                result = AddPayment(context);
            }
            else if (type == 3)
            {
                //保存配送方式和配送时间
                result = AddShipping(context);
            }
            else if (type == 4)
            {
                //保存购物附言
                result = AddOrderNote(context);
            }
            else if (type == 5)
            {
                //保存发票信息
                result = AddInvoice(context);
            }
            else if (type == 6)
            {
                //保存订单数据
                result = AddOrder(context);
            }
            context.Response.Write(result);
        }

        /// <summary>
        /// 收货人信息
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private string AddReceiverInfo(HttpContext context)
        {
            // Copies the posted receiver fields into an address entity and returns the business
            // layer's result string as is; this handler applies no validation of its own.
            UserReceivingAddress add = new UserReceivingAddress();
            add.FullName = SiteCommon.Common.GetString(context.Request.Form["FullName"]);
            add.CountryId =SiteCommon.Common.GetInt(context.Request.Form["CountryId"]);
            add.ProvinceId=SiteCommon.Common.GetInt(context.Request.Form["ProvinceId"]);
            add.CityId = SiteCommon.Common.GetInt(context.Request.Form["CityId"]);
            add.RegionId =SiteCommon.Common.GetInt(context.Request.Form["RegionId"]); 
            add.Address= SiteCommon.Common.GetString(context.Request.Form["Address"]);
            add.PostalCode= SiteCommon.Common.GetString(context.Request.Form["PostalCode"]);
            add.Tel= SiteCommon.Common.GetString(context.Request.Form["tel"]);
            add.MobilePhone= SiteCommon.Common.GetString(context.Request.Form["MobilePhone"]);
            ConfigOrderAddressBL bll = new ConfigOrderAddressBL();
            string result = bll.Add(add);
            return result;
        }

        /// <summary>
        /// 支付方式
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private string AddPayment(HttpContext context)
        {
            // The id and display name are stored exactly as posted; the handler does not look
            // either one up.
            OrderPayment pay = new OrderPayment();
            pay.PaymentId = SiteCommon.Common.GetInt(context.Request.Form["PaymentId"]);
            pay.PaymentName = SiteCommon.Common.GetString(context.Request.Form["PaymentName"]);
            ConfigOrderPaymentBL bll = new ConfigOrderPaymentBL();
            return bll.Add(pay);
        }

        /// <summary>
        /// 配送方式
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private string AddShipping(HttpContext context)
        {
            OrderShipping shipp = new OrderShipping();
            shipp.ShippingId = SiteCommon.Common.GetInt(context.Request.Form["ShippingId"]);
            shipp.ShippingName = SiteCommon.Common.GetString(context.Request.Form["ShippingName"]);
            OrderArriveTime time = new OrderArriveTime();
            time.ArriveTimeId = SiteCommon.Common.GetInt(context.Request.Form["ArriveTimeId"]);
            time.ArriveTimeNote = SiteCommon.Common.GetString(context.Request.Form["ArriveTimeNote"]);
            ConfigOrderShippingBL bll = new ConfigOrderShippingBL();
            // The arrival time is saved only after the shipping choice returns def.SUCCESS. On
            // failure the shipping result is returned and no arrival time save is attempted.
            string result = bll.Add(shipp);
            if (result.Equals(def.SUCCESS))
            {
                ConfigOrderArriveTimeBL bll2 = new ConfigOrderArriveTimeBL();
                result = bll2.Add(time);
            }
            return result;
        }

        /// <summary>
        /// 购物附言
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private string AddOrderNote(HttpContext context)
        {
            string note = SiteCommon.Common.GetString(context.Request.Form["OrderNote"]);
            ConfigOrderNoteBL bll = new ConfigOrderNoteBL();
            return bll.Add(note);
        }

        /// <summary>
        /// 购物发票
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private string AddInvoice(HttpContext context)
        {
            OrderInvoice invoice = new OrderInvoice();
            invoice.InvoiceName = SiteCommon.Common.GetString(context.Request.Form["InvoiceName"]);
            invoice.GoodsTypeId = SiteCommon.Common.GetInt(context.Request.Form["GoodsTypeId"]);
            // A new GoodsType is created so that the posted type name is stored with the invoice
            // alongside its GoodsTypeId.
            invoice.MyGoodsType = new GoodsType();
            invoice.MyGoodsType.TypeName = SiteCommon.Common.GetString(context.Request.Form["GoodsTypeName"]);
            ConfigOrderInvoiceBL bll = new ConfigOrderInvoiceBL();
            return bll.Add(invoice);
        }

        /// <summary>
        /// 提交订单
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private string AddOrder(HttpContext context)
        {
            // The checks run in a fixed order: no code in the session is reported first, then an
            // empty input, then a mismatch. The comparison is exact and case-sensitive, so "ab12"
            // does not match "AB12".
            string code = SiteCommon.Common.GetString(context.Request.Form["CheckCode"]);
            //验证验证码
            if (context.Session["CheckCode5"] == null)
            {
                return "验证码已经过期";
            }
            if (code == "")
            {
                return "请输入验证码";
            }
            if (code != context.Session["CheckCode5"].ToString())
            {
                return "验证码错误";
            }
            //构造订单实体类
            Dictionary<string, ShoppingCart> carts;
            OrderInfo order;
            // Compared with the posted ShippingId below. ArriveTimeId is read from the post only
            // when ShippingId equals 2; otherwise the order keeps whatever GetCarts set.
            int orderStatusPreArrive = 2;
            // GetCarts returns both the cart lines and an order already filled from them. A null
            // or empty cart is rejected before the null-order check runs.
            ShoppingCartBL.Instance.GetCarts(out carts, out order);
            if(!(carts!=null && carts.Count > 0))
            {
                return "您的购物车中没有商品";
            }
            if (order == null)
            {
                return "获取购物车错误";
            }

            // Receiver, shipping and payment fields are taken from this post, not from what types
            // 1 to 3 stored, so the client must send them again with the order.
            order.ReceiverName = SiteCommon.Common.GetString(context.Request.Form["FullName"]);
            order.CountryId = SiteCommon.Common.GetInt(context.Request.Form["CountryId"]);
            order.ProvinceId = SiteCommon.Common.GetInt(context.Request.Form["ProvinceId"]);
            order.CityId = SiteCommon.Common.GetInt(context.Request.Form["CityId"]);
            order.RegionId = SiteCommon.Common.GetInt(context.Request.Form["RegionId"]);
            order.ReceiverAddress = SiteCommon.Common.GetString(context.Request.Form["Address"]);
            order.ReceiverPostalCode = SiteCommon.Common.GetString(context.Request.Form["PostalCode"]);
            order.ReceiverTel = SiteCommon.Common.GetString(context.Request.Form["Tel"]);
            order.ReceiverMobile = SiteCommon.Common.GetString(context.Request.Form["MobilePhone"]);
            order.ShippingId = SiteCommon.Common.GetInt(context.Request.Form["ShippingId"]);
            order.PaymentId = SiteCommon.Common.GetInt(context.Request.Form["PaymentId"]);
            if (order.ShippingId == orderStatusPreArrive)
            {
                order.ArriveTimeId = SiteCommon.Common.GetInt(context.Request.Form["ArriveTimeId"]);
            }
            // Payment id 4 gives order status 2, and every other payment id gives 6.
            if (order.PaymentId==4)
            {
                order.OrderStatus = 2;
            }
            else
            {
                order.OrderStatus = 6;
            }
            order.Des= SiteCommon.Common.GetString(context.Request.Form["OrderNote"]);
            // Only the invoice name and goods type id are set here; the goods type name that
            // AddInvoice stores is not copied into the order.
            order.MyOrderInvoice = new OrderInvoice();
            order.MyOrderInvoice.InvoiceName = SiteCommon.Common.GetString(context.Request.Form["InvoiceName"]);
            order.MyOrderInvoice.GoodsTypeId = SiteCommon.Common.GetInt(context.Request.Form["GoodsTypeId"]);

            // The list capacity is the cart count. Each cart line maps field by field to one order
            // line; GiftFlag true becomes 1 and false becomes 0, and PresentIntegral takes the
            // line total PresentIntegralTotal.
            List<OrderGoodsInfo> ogs = new List<OrderGoodsInfo>(carts.Count);
            foreach (var c in carts.Values)
            {
                OrderGoodsInfo og = new OrderGoodsInfo();
                og.GoodsId = c.GoodsId;
                og.PresentIntegral = c.PresentIntegralTotal;
                og.GoodsNumber = c.Numeric;
                og.GoodsPrice = c.GoodsPrice;
                og.MarketPrice = c.MarketPrice;
                og.ShopPrice = c.ShopPrice;
                og.PromotePrice = c.PromotePrice;
                og.VipDiscount = c.VipDiscount;
                og.FavourPrice = c.FavourPrice;
                og.GiftFlag = c.GiftFlag ? 1 : 0;
                og.Amount = c.Amount;
                og.GoodsAttrDes = c.GoodsAttrDes;
                og.GoodsIdentity = c.GoodsIdentity;
                ogs.Add(og);
            }
            order.MyOrderGoodsList = ogs;
            OrderInfoBL bll = new OrderInfoBL();
            string sn;
            // InsertOrder returns a status string and passes the new order number back through sn.
            // On success the client receives the success code, a pipe and that number.
            string result = bll.InsertOrder(order, out sn);
            if (result.Equals(def.SUCCESS))
            {
                result = result + "|" + sn;
                //清空购物车配置数据
                try
                {
                    ShoppingCartBL.Instance.Clear();
                    ConfigOrderAddressBL addrBll = new ConfigOrderAddressBL();
                    addrBll.clear();
                    ConfigOrderShippingBL shipBll = new ConfigOrderShippingBL();
                    shipBll.clear();
                    ConfigOrderPaymentBL payBll = new ConfigOrderPaymentBL();
                    payBll.clear();
                    ConfigOrderInvoiceBL invoiceBll = new ConfigOrderInvoiceBL();
                    invoiceBll.clear();
                    ConfigOrderNoteBL noteBll = new ConfigOrderNoteBL();
                    noteBll.clear();
                    ConfigOrderArriveTimeBL arriveTimeBll = new ConfigOrderArriveTimeBL();
                    arriveTimeBll.clear();
                }
                catch
                {
                }
            }
            return result;
        }

        /// <summary>
        /// False makes ASP.NET create a new handler instance for each request.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
