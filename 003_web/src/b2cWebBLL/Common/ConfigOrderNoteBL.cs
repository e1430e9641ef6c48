/*
 * Keeps a customer's order note in a cookie named OrderNote between requests. The constructor
 * takes the incoming cookie or starts a new one. Add writes the note URL-encoded in GB2312 to the
 * response, GetOrderNote decodes it back, and clear expires it. Every method goes through
 * HttpContext.Current, so the class only works inside a web request.
 */
using System;
using System.Text;
using System.Web;
using b2cWebDAL;
using b2cCommon;

namespace b2cWebBLL
{
    /// <summary>
    /// 订单备注业务类
    /// </summary>
    public class ConfigOrderNoteBL
    {
        /// <summary>
        /// Shared by all three methods; Add and clear change this object and then add it back to
        /// the response.
        /// </summary>
        HttpCookie _mCookie;

        public ConfigOrderNoteBL()
        {
            _mCookie = HttpContext.Current.Request.Cookies["OrderNote"];
            if (_mCookie == null)
            {
                _mCookie = new HttpCookie("OrderNote");
            }
        }

        /// <summary>
        /// 添加订单备注
        /// </summary>
        /// <param name="orderNote">订单备注</param>
        /// <returns>成功返回：SUCCESS</returns>
        public string Add(string orderNote)
        {
            // A null note counts as nothing to save. It still reports success and leaves any
            // existing cookie untouched.
            if (orderNote == null)
            {
                return def.SUCCESS;
            }
            // The limit counts characters, not encoded bytes, so 250 Chinese characters pass even
            // though their GB2312 URL encoding is several times longer.
            if (orderNote.Length > 250)
            {
                return "订单备注不能超过250个字符";
            }
            try
            {
                _mCookie["OrderNote"] = HttpUtility.UrlEncode(orderNote, Encoding.GetEncoding("GB2312"));
                HttpContext.Current.Response.Cookies.Add(_mCookie);
            }
            catch { }
            return def.SUCCESS;
        }

        /// <summary>
        /// 清除订单备注的cookie
        /// </summary>
        public void clear()
        {
            try
            {
                // A past expiry tells the browser to delete the cookie, and emptying the values
                // makes this instance read as empty afterwards.
                _mCookie.Expires = DateTime.Now.AddDays(-1);
                _mCookie.Values.Clear();
                HttpContext.Current.Response.Cookies.Add(_mCookie);
            }
            catch { }
        }

        /// <summary>
        /// 得到订单备注
        /// </summary>
        /// <param name="flag">是否得到购物提示信息</param>
        /// <returns>购物提示信息</returns>
        public string GetOrderNote(out bool flag)
        {
            flag = false;
            string tip = "";

            // A cookie with no sub-values, or one holding a value with no key, yields an empty tip
            // with flag false.
            if (!(_mCookie.Values.Count >= 1))
            {
                return tip;
            }
            string[] keys = _mCookie.Values.AllKeys;
            foreach (string key in keys)
            {
                if (key == null)
                {
                    return tip;
                }
            }

            // Decoding has to use GB2312 to match the encoding Add used.
            tip = HttpUtility.UrlDecode(SiteCommon.Common.GetString(_mCookie["OrderNote"]), Encoding.GetEncoding("GB2312"));
            flag = true;
            return tip;
        }
    }
}
