/*
 * Keeps the checkout delivery address in a browser cookie between order steps. The constructor
 * takes the incoming request's cookie, or a new empty one, and that same object is what Add fills,
 * clear expires and GetAddress reads. Add validates the address, stores nine sub-keys and queues
 * the cookie on the response. GetAddress rebuilds the address from those sub-keys, and falls back
 * to the user's saved default address when the cookie is incomplete. Every member uses
 * HttpContext.Current, so instances only work inside a web request.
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
    /// 配置订单收货地址类
    /// </summary>
    public class ConfigOrderAddressBL
    {
        /// <summary>
        /// Shared by every member; when the browser sent the cookie this is the request's own
        /// object, so Add and clear change that object too.
        /// </summary>
        private HttpCookie _mCookie;

        public ConfigOrderAddressBL()
        {
            _mCookie = HttpContext.Current.Request.Cookies[Config.CookieOrderAddress];
            if (_mCookie == null)
            {
                _mCookie = new HttpCookie(Config.CookieOrderAddress);
            }
        }

        /// <summary>
        /// 配置收货地址
        /// </summary>
        /// <param name="address">收货地址Model类</param>
        /// <returns></returns>
        public string Add(UserReceivingAddress address)
        {
            // A null address skips every check and writes nothing, yet still returns SUCCESS. The
            // string fields must be non-null, since Trim is called on each of them.
            if (address != null)
            {
                #region 表单数据验证
                if (address.FullName.Trim() == "")
                {
                    return "姓名不能为空";
                }
                if (address.Address.Trim() == "")
                {
                    return "请输入地址";
                }
                // At least one phone is required; each phone that is given is then checked on its
                // own, so a valid mobile does not excuse a malformed landline.
                if(address.Tel.Trim() == "" && address.MobilePhone.Trim() == "")
                {
                    return "固定电话与移动电话请至少输入一项!";
                }
                string pattern = "";//正则表达式
                if (address.Tel.Trim() != "")
                {
                    // Five or more characters, digits and hyphens only: "010-1234" passes, while
                    // "1234" (too short) and "12 345" (contains a space) fail.
                    pattern = @"^[\d-]{5,}$";
                    if (!System.Text.RegularExpressions.Regex.IsMatch(address.Tel.Trim(), pattern))
                    {
                        return "固定电话号码格式错误";
                    }
                }
                if (address.MobilePhone.Trim() != "")
                {
                    // Exactly eleven digits starting with 1: "13800138000" passes, while
                    // "23800138000" or a ten-digit number fails.
                    pattern = @"^1[\d]{10}$";
                    if (!System.Text.RegularExpressions.Regex.IsMatch(address.MobilePhone.Trim(), pattern))
                    {
                        return "移动电话号码格式错误";
                    }
                }
                #endregion

                try
                {
                    // Name and address are URL-encoded as GB2312 so Chinese text fits in a cookie
                    // value; GetAddressFromCookie decodes them with the same encoding, and the two
                    // must stay in step or the text comes back garbled.
                    _mCookie["FullName"] = HttpUtility.UrlEncode(address.FullName, Encoding.GetEncoding("GB2312"));
                    _mCookie["CountryId"] = address.CountryId.ToString();
                    _mCookie["ProvinceId"] = address.ProvinceId.ToString();
                    _mCookie["CityId"] = address.CityId.ToString();
                    _mCookie["RegionId"] = address.RegionId.ToString();
                    _mCookie["Address"] = HttpUtility.UrlEncode(address.Address, Encoding.GetEncoding("GB2312"));
                    _mCookie["PostalCode"] = address.PostalCode;
                    _mCookie["Tel"] = address.Tel;
                    _mCookie["MobilePhone"] = address.MobilePhone;

                    // No Expires is set, so the cookie lasts for the browser session. Any
                    // exception while writing is swallowed, and the method still reports SUCCESS.
                    HttpContext.Current.Response.Cookies.Add(_mCookie);
                }
                catch
                {

                }
            }
            return def.SUCCESS;
        }

        /// <summary>
        /// 清除配置
        /// </summary>
        public void clear()
        {
            try
            {
                // An expiry in the past tells the browser to delete the cookie. Clearing the
                // values also empties this instance, so a later GetAddress on it falls back to the
                // default address.
                _mCookie.Expires = DateTime.Now.AddDays(-1);
                _mCookie.Values.Clear();
                HttpContext.Current.Response.Cookies.Add(_mCookie);
            }
            catch
            {

            }
        }

        /// <summary>
        /// 从Cookie中获取收货地址
        /// </summary>
        /// <returns></returns>
        private UserReceivingAddress GetAddressFromCookie()
        {
            UserReceivingAddress xAddress = null;

            // Add writes nine sub-keys, so fewer means the cookie is missing, cleared or was not
            // written by Add; returning null sends GetAddress to the saved default.
            if (_mCookie.Values.Count < 9)
            {
                return xAddress;
            }

            string[] keys = _mCookie.Values.AllKeys;

            foreach (string key in keys)
            {
                // A cookie value with no name appears as a null key, which marks the cookie as not
                // in Add's format.
                if (key == null)
                {
                    return xAddress;
                }
            }

            xAddress = new UserReceivingAddress();
            xAddress.FullName = HttpUtility.UrlDecode(
                SiteCommon.Common.GetString(_mCookie["FullName"]), Encoding.GetEncoding("GB2312"));
            // Ids are parsed with SiteCommon.Common.GetInt; what a missing or non-numeric value
            // turns into is decided there.
            xAddress.CountryId = SiteCommon.Common.GetInt(_mCookie["CountryId"]);
            xAddress.ProvinceId = SiteCommon.Common.GetInt(_mCookie["ProvinceId"]);
            xAddress.CityId = SiteCommon.Common.GetInt(_mCookie["CityId"]);
            xAddress.RegionId = SiteCommon.Common.GetInt(_mCookie["RegionId"]);
            xAddress.Address = HttpUtility.UrlDecode(
                SiteCommon.Common.GetString(_mCookie["Address"]), Encoding.GetEncoding("GB2312"));
            xAddress.PostalCode = SiteCommon.Common.GetString(_mCookie["PostalCode"]);
            xAddress.Tel = SiteCommon.Common.GetString(_mCookie["Tel"]);
            xAddress.MobilePhone = SiteCommon.Common.GetString(_mCookie["MobilePhone"]);
            return xAddress;
        }

        /// <summary>
        /// 获取订单收货地址
        /// </summary>
        /// <returns></returns>
        public UserReceivingAddress GetAddress()
        {
            UserReceivingAddress address = null;
            // The cookie takes priority over the database. The default-address lookup runs only
            // when no complete cookie exists, and its result is returned as it comes, which may be
            // null.
            address = GetAddressFromCookie();
            if (address == null)
            {
                UserReceivingAddressBL xBLL = new UserReceivingAddressBL();
                xBLL.GetDefaultAddress(out address);
            }
            return address;
        }
    }
}
