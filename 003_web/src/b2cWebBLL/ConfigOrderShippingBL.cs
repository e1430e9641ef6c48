/*
 * Stores the chosen checkout shipping method in a cookie with two sub-keys, ShippingId and
 * ShippingName. The constructor binds one cookie object from the request, or a new one; Add fills
 * it, clear expires it and GetShipping parses it, and each of them needs a current HTTP context.
 * The pattern is the same as the payment cookie class.
 */
using System;
using System.Linq;
using System.Text;
using b2cModel;
using System.Web;
using b2cCommon;

namespace b2cWebBLL
{
    /// <summary>
    /// 订单送货方式配置类
    /// </summary>
    public class ConfigOrderShippingBL
    {
        private HttpCookie _mCookie;

        public ConfigOrderShippingBL()
        {
            _mCookie = HttpContext.Current.Request.Cookies[Config.CookieOrderShipping];
            if (_mCookie == null)
            {
                _mCookie = new HttpCookie(Config.CookieOrderShipping);
            }
        }

        /// <summary>
        /// 配置送货方式
        /// </summary>
        /// <param name="shipping">送货方式Model类</param>
        /// <returns></returns>
        public string Add(OrderShipping shipping)
        {
            // Id 0 counts as no choice. The check runs before any write, so an invalid choice
            // leaves the stored cookie as it was.
            if (shipping == null || shipping.ShippingId == 0)
            {
                return "请选择送货方式";
            }
            else
            {
                try
                {
                    _mCookie["ShippingId"] = shipping.ShippingId.ToString();
                    // The name is GB2312 URL-encoded, and GetShipping decodes it with the same
                    // encoding. Exceptions here are swallowed, so SUCCESS below is returned even
                    // if nothing was written.
                    _mCookie["ShippingName"] = HttpUtility.UrlEncode(shipping.ShippingName, Encoding.GetEncoding("GB2312"));

                    HttpContext.Current.Response.Cookies.Add(_mCookie);
                }
                catch
                {

                }
                return def.SUCCESS;
            }
        }

        /// <summary>
        /// 清除配置
        /// </summary>
        public void clear()
        {
            try
            {
                // An expiry in the past makes the browser drop the cookie, and the cleared values
                // make GetShipping on this instance return null.
                _mCookie.Expires = DateTime.Now.AddDays(-1);
                _mCookie.Values.Clear();
                HttpContext.Current.Response.Cookies.Add(_mCookie);
            }
            catch
            {

            }
        }

        /// <summary>
        /// 获取配送方式信息
        /// </summary>
        /// <returns></returns>
        public OrderShipping GetShipping()
        {
            OrderShipping shipping = null;
            // Fewer than the two sub-keys Add writes means no usable choice, so null is returned
            // rather than a shipping entry with id 0.
            if (_mCookie.Values.Count < 2)
            {
                return shipping;
            }

            string[] keys = _mCookie.Values.AllKeys;

            foreach (string key in keys)
            {
                // An unnamed cookie value appears as a null key and also makes the result null.
                if (key == null)
                {
                    return shipping;
                }
            }

            shipping = new OrderShipping();
            shipping.ShippingId = SiteCommon.Common.GetInt(_mCookie["ShippingId"]);
            shipping.ShippingName = HttpUtility.UrlDecode(SiteCommon.Common.GetString(_mCookie["ShippingName"]), Encoding.GetEncoding("GB2312"));
            return shipping;
        }
    }
}
