/*
 * Stores the chosen checkout payment method in a cookie with two sub-keys, PaymentId and
 * PaymentName. The constructor binds one cookie object from the request, or a new one; Add fills
 * it, clear expires it and GetPayment parses it, and all three need a current HTTP context. The
 * pattern is the same as the address and shipping cookie classes.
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
    /// 订单支付方式配置类
    /// </summary>
    public class ConfigOrderPaymentBL
    {
        private HttpCookie _mCookie;

        public ConfigOrderPaymentBL()
        {
            _mCookie = HttpContext.Current.Request.Cookies[Config.CookieOrderPayment];
            if (_mCookie == null)
            {
                _mCookie = new HttpCookie(Config.CookieOrderPayment);
            }
        }

        /// <summary>
        /// 配置支付方式
        /// </summary>
        /// <param name="payment">支付方式Model类</param>
        /// <returns></returns>
        public string Add(OrderPayment payment)
        {
            // Id 0 counts as no choice. The check runs before any write, so an invalid choice
            // leaves the stored cookie as it was.
            if (payment == null || payment.PaymentId == 0)
            {
                return "请选择支付方式";
            }
            else
            {
                try
                {
                    _mCookie["PaymentId"] = payment.PaymentId.ToString();
                    // The name is GB2312 URL-encoded, and GetPayment decodes it with the same
                    // encoding. Exceptions here are swallowed, so SUCCESS below is returned even
                    // if nothing was written.
                    _mCookie["PaymentName"] = HttpUtility.UrlEncode(payment.PaymentName, Encoding.GetEncoding("GB2312"));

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
                // make GetPayment on this instance return null.
                _mCookie.Expires = DateTime.Now.AddDays(-1);
                _mCookie.Values.Clear();
                HttpContext.Current.Response.Cookies.Add(_mCookie);
            }
            catch
            {

            }
        }

        /// <summary>
        /// 获取订单支付方式
        /// </summary>
        /// <returns></returns>
        public OrderPayment GetPayment()
        {
            OrderPayment payment = null;
            // Fewer than the two sub-keys Add writes means no usable choice, so null is returned
            // rather than a payment with id 0.
            if (_mCookie.Values.Count < 2)
            {
                return payment;
            }

            string[] keys = _mCookie.Values.AllKeys;

            foreach (string key in keys)
            {
                // An unnamed cookie value appears as a null key and also makes the result null.
                if (key == null)
                {
                    return payment;
                }
            }

            payment = new OrderPayment();
            payment.PaymentId = SiteCommon.Common.GetInt(_mCookie["PaymentId"]);
            payment.PaymentName = HttpUtility.UrlDecode(SiteCommon.Common.GetString(_mCookie["PaymentName"]), Encoding.GetEncoding("GB2312"));
            return payment;
        }
    }
}
