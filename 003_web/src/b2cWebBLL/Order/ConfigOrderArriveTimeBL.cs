/*
 * Keeps the chosen delivery time in an "OrderArriveTime" cookie with two sub-values, the time id
 * and its note. The note is URL-encoded in GB2312 when written and decoded with the same encoding
 * when read, so both sides must agree. Add and clear swallow their exceptions, and GetArriveTime
 * returns null unless both sub-values can be read.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;

using b2cCommon;
using b2cModel;

namespace b2cWebBLL
{
    /// <summary>
    /// 配送时间选择信息业务层.
    /// </summary>
    public class ConfigOrderArriveTimeBL
    {
        private HttpCookie _mCookie;

        /// <summary>
        /// 构造函数.
        /// </summary>
        public ConfigOrderArriveTimeBL()
        {
            // Loaded once at construction, so GetArriveTime reads the request's cookie and not
            // values written by Add on the same object.
            _mCookie = HttpContext.Current.Request.Cookies["OrderArriveTime"];
            if (_mCookie == null)
            {
                _mCookie = new HttpCookie("OrderArriveTime");
            }
        }
        
        /// <summary>
        /// 添加选择的配送时间.
        /// </summary>
        /// <param name="time">时间对像</param>
        /// <returns>拼凑好的错误信息</returns>
        public string Add(OrderArriveTime time)
        {
            // A null time is treated as nothing to store and still reports success.
            if (time == null)
            {
                return def.SUCCESS;
            }

            try
            {
                _mCookie["ArriveTimeId"] = time.ArriveTimeId.ToString();
                _mCookie["ArriveTimeNote"] = HttpUtility.UrlEncode(time.ArriveTimeNote, System.Text.Encoding.GetEncoding("GB2312"));
                HttpContext.Current.Response.Cookies.Add(_mCookie);
            }
            catch { }
            return def.SUCCESS;
        }

        /// <summary>
        /// 清除配送时间的Cookie.
        /// </summary>
        public void clear()
        {
            try
            {
                // A past expiry plus cleared values makes the browser drop the cookie.
                _mCookie.Expires = DateTime.Now.AddDays(-1);
                _mCookie.Values.Clear();
                HttpContext.Current.Response.Cookies.Add(_mCookie);
            }
            catch{}
        }

        /// <summary>
        /// 获取Cookie里选择的配送时间
        /// </summary>
        /// <returns>时间对像，没有则返回null</returns>
        public OrderArriveTime GetArriveTime()
        {
            OrderArriveTime time = null;
            // Fewer than two sub-values means no complete choice has been stored.
            if (_mCookie.Values.Count < 2)
            {
                return time;
            }

            string[] values = _mCookie.Values.AllKeys;
            foreach (string v in values)
            {
                // A null key means the cookie holds an unnamed value, which is treated as
                // unreadable.
                if (v == null)
                {
                    return time;
                }
            }
            time = new OrderArriveTime();
            // A missing or unparsable id is passed through Common.GetInt, not rejected.
            time.ArriveTimeId = SiteCommon.Common.GetInt(_mCookie["ArriveTimeId"]);
            time.ArriveTimeNote = HttpUtility.UrlDecode(SiteCommon.Common.GetString(_mCookie["ArriveTimeNote"]), System.Text.Encoding.GetEncoding("GB2312"));
            
            return time;
        }
    }
}
