/*
 * Handles sign-in state kept in a cookie named UserLoginCookie. Login checks credentials with the
 * data layer, then writes the user id, email and real name, each encrypted with SimpleDESLIB.
 * LogOut replaces the cookie with an expired copy. IsLogin, LoginOperation and the UserId, Email
 * and RealName properties read the cookie back. Instance creates a new object on every access, so
 * each property read goes to the current request's cookie.
 */
using System;
using System.Collections.Generic;
using b2cModel;
using b2cWebDAL;
using MJ.UTILITY;
using System.Web;

namespace b2cWebBLL
{
    public class UserLoginBL
    {
        /// <summary>
        /// 得到实例
        /// </summary>
        public static UserLoginBL Instance
        {
            get
            {
                // A new object per access, not a shared singleton; the fields below only hold what
                // that one object last read.
                return new UserLoginBL();
            }
        }

        #region 私有成员
        private int _userId;

        private string _email;

        private string _realName;

        /// <summary>
        /// Sub-key names inside UserLoginCookie; Login writes these names and the property getters
        /// read them.
        /// </summary>
        private string _cookieUserId = "UserId";
        private string _cookieEmail = "Email";
        private string _cookieRealName = "RealName";
        /// <summary>
        /// Domain set when the cookie is written and when it is expired; the expiring copy needs
        /// the same domain for the browser to replace the original.
        /// </summary>
        private string _domain = "lanlenex.com";
        #endregion

        private UserLoginBL()
        {
        }

        /// <summary>
        /// 用户登录
        /// </summary>
        /// <param name="email">用户邮箱</param>
        /// <param name="password">用户密码</param>
        /// <returns></returns>
        public string Login(string email, string password)
        {
            // Format checks run before hashing, so a badly formed email, or a password that is not
            // 6 to 20 word characters, never reaches the database.
            if (!CommonCheck.CheckEmail(email))
            {
                return "您输入的邮箱不正确";
            }
            if (!CommonCheck.CheckPassword(password))
            {
                return "您输入的密码不正确,密码长度必须在6-20之间";
            }
            UserInfo user = null;
            password = SiteCommon.Common.Md5Psw32(password);
            UserInfoDA userDa = new UserInfoDA();
            // The client IP goes along with the hashed password, and user is filled in only when
            // the login succeeds.
            string res = userDa.UserLogin(email, password, Tool.IPAddress(), out user);
            if (res.Equals(b2cCommon.def.SUCCESS))
            {
                try
                {
                    HttpCookie userCookie = new HttpCookie("UserLoginCookie");
                    // Each value is encrypted on its own; IsLogin later accepts the cookie only if
                    // all three decrypt.
                    userCookie[_cookieUserId] = SimpleDESLIB.Encrypt(user.UserId.ToString());
                    userCookie[_cookieEmail] = SimpleDESLIB.Encrypt(user.Email);
                    userCookie[_cookieRealName] = SimpleDESLIB.Encrypt(user.RealName);
                    userCookie.Domain = _domain;
                    HttpContext.Current.Response.Cookies.Add(userCookie);
                    // After login the response redirects to ReturnUrl from the query string, or to
                    // the user home page when ReturnUrl is missing or empty.
                    string returnUrl = HttpContext.Current.Request.QueryString["ReturnUrl"];
                    if (returnUrl == null || returnUrl == "")
                    {
                        returnUrl = "http://www.lanlenex.com/user/userindex.aspx";
                    }
                    HttpContext.Current.Response.Redirect(returnUrl);
                }
                catch (Exception e)
                {
                    res = e.Message;
                }
            }
            return res;
        }

        /// <summary>
        /// 用户退出
        /// </summary>
        public void LogOut()
        {
            try
            {
                // Removing the cookie from the response collection does not clear it in the
                // browser, so an expired cookie with the same name and domain is added in its
                // place.
                HttpContext.Current.Response.Cookies.Remove("UserLoginCookie");
                HttpCookie expiredCookie = new HttpCookie("UserLoginCookie");
                expiredCookie.Domain = _domain;
                expiredCookie.Expires = DateTime.Now.AddDays(-1);
                HttpContext.Current.Response.Cookies.Add(expiredCookie);
            }
            catch
            {

            }
        }

        /// <summary>
        /// 判断用户是否已经登录
        /// </summary>
        /// <returns></returns>
        public bool IsLogin()
        {
            HttpCookie cookie = HttpContext.Current.Request.Cookies["UserLoginCookie"];
            if (cookie == null)
            {
                return false;
            }
            try
            {
                // The decrypted values are thrown away. These calls only test that each part
                // decrypts without throwing; nothing is compared with stored user data.
                SimpleDESLIB.Decrypt(cookie[_cookieUserId]);
                SimpleDESLIB.Decrypt(cookie[_cookieEmail]);
                SimpleDESLIB.Decrypt(cookie[_cookieRealName]);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 登录操作
        /// </summary>
        public void LoginOperation()
        {
            // When the user is not logged in, the whole current URL, including its own query
            // string, is URL-encoded into ReturnUrl so Login can send the user back afterwards.
            if (!IsLogin())
            {
                string returnUrl = "";
                Uri currentUri = HttpContext.Current.Request.Url;
                if (currentUri != null && currentUri.ToString() != "")
                {
                    returnUrl = currentUri.ToString();
                }
                else
                {
                    returnUrl = "http://www.lanlenex.com/user/userindex.aspx";
                }
                returnUrl = HttpUtility.UrlEncode(returnUrl);
                string loginUrl = "http://www.lanlenex.com/UserLogin.aspx?ReturnUrl=" + returnUrl;
                HttpContext.Current.Response.Redirect(loginUrl);
            }
        }

        /// <summary>
        /// 得到用户ID
        /// </summary>
        public int UserId
        {
            get
            {
                try
                {
                    HttpCookie userCookie = HttpContext.Current.Request.Cookies["UserLoginCookie"];
                    if (userCookie != null)
                    {
                        userCookie.Domain = _domain;
                        // A missing cookie, a decryption error or a non-numeric value leaves
                        // _userId unchanged, which is 0 on a fresh instance, so anonymous callers
                        // get 0.
                        _userId = int.Parse(SimpleDESLIB.Decrypt(userCookie[_cookieUserId]));
                    }
                }
                catch
                {

                }

                return _userId;
            }
        }

        /// <summary>
        /// 得到用户邮箱
        /// </summary>
        public string Email
        {
            get
            {
                try
                {
                    HttpCookie userCookie = HttpContext.Current.Request.Cookies["UserLoginCookie"];
                    if (userCookie != null)
                    {
                        userCookie.Domain = _domain;
                    // As with UserId, any failure leaves the field unchanged, which is null on a
                    // fresh instance.
                    _email = SimpleDESLIB.Decrypt(userCookie[_cookieEmail]);
                    }
                }
                catch
                {

                }
                return _email;
            }
        }

        /// <summary>
        /// 得到用户真实姓名
        /// </summary>
        public string RealName
        {
            get
            {
                try
                {
                    HttpCookie userCookie = HttpContext.Current.Request.Cookies["UserLoginCookie"];
                    if (userCookie != null)
                    {
                        userCookie.Domain = _domain;
                        _realName = SimpleDESLIB.Decrypt(userCookie[_cookieRealName]);
                    }
                }
                catch
                {

                }
                return _realName;
            }
        }
    }
}
