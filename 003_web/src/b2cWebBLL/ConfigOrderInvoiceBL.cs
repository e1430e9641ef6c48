/*
 * Keeps an order's invoice title, goods type id and goods type name as sub-keys of the browser
 * cookie "OrderInvoice". The constructor loads that cookie from the request or starts an empty
 * one. Add validates and writes the values, clear expires the cookie, and GetInvoice rebuilds an
 * OrderInvoice from it. Text values are URL-encoded with GB2312 on write and decoded the same way
 * on read.
 */
using System;
using System.Web;
using b2cModel;
using b2cCommon;

namespace b2cWebBLL
{
    /// <summary>
    /// 订单发票信息业务逻辑
    /// </summary>
    public class ConfigOrderInvoiceBL
    {
        /// <summary>
        /// Add and clear change this same object, so a later GetInvoice on the same instance sees
        /// their values.
        /// </summary>
        HttpCookie _mCookie;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ConfigOrderInvoiceBL()
        {
            _mCookie = HttpContext.Current.Request.Cookies["OrderInvoice"];
            if (_mCookie == null)
            {
                _mCookie = new HttpCookie("OrderInvoice");
            }
        }

        /// <summary>
        /// 新记录加入
        /// </summary>
        /// <param name="invoice"></param>
        /// <returns></returns>
        public string Add(OrderInvoice invoice)
        {
            if (invoice == null)
            {
                // A null invoice means no invoice is wanted; the cookie is left untouched.
                return def.SUCCESS;
            }

            // Title and content must be given together; for example, title "X" with GoodsTypeId 0
            // is rejected, while both empty passes and is stored.
            if (invoice.InvoiceName != "" && invoice.GoodsTypeId == 0)
            {
                return "请选择发票内容";
            }

            if (invoice.GoodsTypeId != 0 && invoice.InvoiceName == "")
            {
                return "请输入发票抬头";
            }

            // Exceptions here are caught and ignored, so Add returns def.SUCCESS even when the
            // cookie was not written.
            try
            {
                _mCookie["InvoiceName"] = HttpUtility.UrlEncode(invoice.InvoiceName, System.Text.Encoding.GetEncoding("GB2312"));
                _mCookie["GoodsTypeId"] = invoice.GoodsTypeId.ToString();
                _mCookie["GoodsTypeName"] = HttpUtility.UrlEncode(invoice.MyGoodsType.TypeName,System.Text.Encoding.GetEncoding("GB2312"));
                HttpContext.Current.Response.Cookies.Add(_mCookie);
            }
            catch
            { }

            return def.SUCCESS;
        }
        /// <summary>
        /// 清除发票
        /// </summary>
        public void clear()
        {
            try
            {
                // A past expiry tells the browser to drop the cookie once this response reaches
                // it.
                _mCookie.Expires = DateTime.Now.AddDays(-1);
                _mCookie.Values.Clear();
                HttpContext.Current.Response.Cookies.Add(_mCookie);
            }
            catch
            { }
        }
        /// <summary>
        /// 查询发票
        /// </summary>
        public OrderInvoice GetInvoice()
        {
            OrderInvoice _invoice = null;
            // Fewer than the three sub-keys Add writes means no complete invoice is stored.
            if (_mCookie.Values.Count < 3)
            {
                return _invoice;
            }

            // A null key comes from a cookie value with no name= part, so the cookie is not read
            // as an invoice.
            foreach (string k in _mCookie.Values.AllKeys)
            {
                if (k == null)
                {
                    return _invoice;
                }
            }
            
            _invoice = new OrderInvoice();
            _invoice.InvoiceName = HttpUtility.UrlDecode(SiteCommon.Common.GetString(_mCookie["InvoiceName"]),System.Text.Encoding.GetEncoding("GB2312"));
            _invoice.GoodsTypeId = SiteCommon.Common.GetInt(_mCookie["GoodsTypeId"]);
            _invoice.MyGoodsType = new GoodsType();
            _invoice.MyGoodsType.TypeName = HttpUtility.UrlDecode(SiteCommon.Common.GetString(_mCookie["GoodsTypeName"]), System.Text.Encoding.GetEncoding("GB2312"));

            return _invoice;
        }
    }
}
