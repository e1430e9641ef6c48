/*
 * Keeps a most-recent-first, comma-separated list of values in one browser cookie, capped at
 * Numeric entries. A constructor loads the named cookie from the current request. Add merges new
 * values into the stored list and writes the cookie to the response, and GetValue reads the list
 * back. Cookie text is URL-encoded and decoded with GB2312 on both sides. Setting ExpiryDays, and
 * so Remove, also writes the cookie to the response.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;

namespace b2cWebBLL
{
    /// <summary>
    /// COOKIE管理类
    /// </summary>
    public class CookieManage
    {
        private string _name;
        private string _value;
        private int _expiryDays;
        /// <summary>
        /// Stays null when the request lacks the cookie and the one-argument constructor was used,
        /// so Add and ExpiryDays then do nothing.
        /// </summary>
        private HttpCookie _cookie;
        /// <summary>
        /// Largest number of list entries CheckNumeric keeps; defaults to 10.
        /// </summary>
        private int _numeric = 10;

        public CookieManage(string name)
        {
            _name = name;
            _cookie = HttpContext.Current.Request.Cookies[_name];
        }

        /// <summary>
        /// Unlike the one-argument constructor, this creates a new cookie when the request has
        /// none. If HttpContext access throws, the exception is swallowed and _cookie stays null.
        /// </summary>
        public CookieManage(string name, string value)
        {
            _name = name;
            _value = value;
            try
            {
                _cookie = HttpContext.Current.Request.Cookies[_name];
                if (_cookie == null)
                {
                    _cookie = new HttpCookie(_name);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 失效天数
        /// </summary>
        public int ExpiryDays
        {
            get { return _expiryDays; }
            set
            {
                _expiryDays = value;
                if (_cookie != null)
                {
                    // Expiry is counted from the moment of setting, and the cookie is added to the
                    // response at once, so setting this is itself a write.
                    _cookie.Expires = DateTime.Now.AddDays(_expiryDays);
                    HttpContext.Current.Response.Cookies.Add(_cookie);
                }
            }
        }

        /// <summary>
        /// 指定记录条数
        /// </summary>
        public int Numeric
        {
            get { return _numeric; }
            set { _numeric = value; }
        }

        /// <summary>
        /// 添加COOKIE
        /// </summary>
        public void Add()
        {
            try
            {
                string xValue = "";
                if (_cookie == null) { return; }
                if (_value == null || _value == "") { return; }
                // Starts from the decoded stored list, so new values are merged into it rather
                // than replacing it.
                xValue = GetValue();
                string[] list = _value.Split(',');
                foreach (string item in list)
                {
                    if (item == null || item.Trim()=="") { continue; }
                    if (xValue == null || xValue == "") 
                    {
                        xValue = item;
                        continue; 
                    }
                    // Wrapping both strings in commas makes the search match whole entries only,
                    // so "1" does not match inside "12".
                    string xvalue = "," + xValue + ",";
                    string xitem = "," + item + ",";
                    if(xvalue.IndexOf(xitem) >= 0)
                    {
                        // Drops the existing copy before it is re-added at the front, e.g. list
                        // "a,b,c" plus item "b" becomes "a,c", then "b,a,c" below.
                        xValue = xvalue.Replace(xitem, ",").Replace(",", " ").Trim().Replace(" ","," );
                    }
                    if (xValue != "")
                    {
                        // Each item goes to the front, so adding "x,y" to "a" gives "y,x,a".
                        xValue = item + "," + xValue;
                    }
                    else
                    {
                        xValue = item;
                    }
                }
                // The list is trimmed to Numeric entries before encoding, so the oldest entries at
                // the end are dropped.
                string result = HttpUtility.UrlEncode(CheckNumeric(xValue), Encoding.GetEncoding("GB2312"));
                _cookie.Value = result;
                HttpContext.Current.Response.Cookies.Add(_cookie);
            }
            catch
            {

            }
        }

        /// <summary>
        /// 获取COOKIE值
        /// </summary>
        /// <returns></returns>
        public string GetValue()
        {
            string value = "";
            if(_cookie != null)
            {
                value = _cookie.Value;
                if(value != null)
                {
                    value = HttpUtility.UrlDecode(value, Encoding.GetEncoding("GB2312"));
                }
            }
            return value;
        }

        /// <summary>
        /// 删除COOKIE
        /// </summary>
        /// <returns></returns>
        public void Remove()
        {
            try
            {
                HttpContext.Current.Response.Cookies.Remove(_name);
                // An expiry of yesterday, sent in the response, makes the browser delete the
                // cookie.
                ExpiryDays = -1;
            }
            catch
            {
            }

        }

        /// <summary>
        /// 检测并返回指定的记录行数
        /// </summary>
        /// <param name="cookieValue"></param>
        /// <returns></returns>
        private string CheckNumeric(string cookieValue)
        {
            // A single value with no comma is returned as is, even when Numeric is zero or less.
            if (cookieValue == null || cookieValue == "" || cookieValue.IndexOf(",")<0)
            {
                return cookieValue;
            }
            else
            {
                string result = "";
                string[] array = cookieValue.Split(',');
                // Keeps the first _numeric entries, fewer if the list is shorter; with _numeric of
                // zero the result is empty.
                for(int i = 0 ; i < _numeric ; i++)
                {
                    if(array.Length > i)
                    {
                        if(result =="")
                        {
                            result = array[i];
                        }
                        else
                        {
                            result = result + "," + array[i];
                        }
                    }
                }
                return result;
            }
        }
    }
}
