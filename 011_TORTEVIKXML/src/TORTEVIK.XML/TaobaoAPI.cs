using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using TORTEVIK.XML.My;

namespace TORTEVIK.XML
{
    /// <summary>
    /// 淘宝开放平台(TOP)接口：加系统参数、签名、发送请求，返回平台答复的XML
    /// </summary>
    public static class TaobaoAPI
    {
        #region 登录信息
        /// <summary>
        /// All state is static, so every caller in the process shares one app key, one session and
        /// one login.
        /// </summary>
        private static string _APPID;
        private static string _SessionID;
        private static string _User;
        private static string _Psd;
        /// <summary>已登录的用户与密码</summary>
        private static string _LoginInfo;
        #endregion

        #region 设置
        /// <summary>
        /// 设置应用编号(app key)
        /// </summary>
        public static void setAPPID(string APPID)
        {
            _APPID = APPID;
        }

        /// <summary>
        /// 设置会话编号(session)，不再用用户名登录
        /// </summary>
        public static void setSessionID(string SessionID)
        {
            _SessionID = SessionID;
            // Clearing _User makes login() return at once, so this session is kept until
            // setLoginPro sets a user again.
            _User = _Psd = _LoginInfo = null;
        }

        /// <summary>
        /// 设置登录用户与密码，与已登录的不一致时，下次请求前重新登录
        /// </summary>
        public static void setLoginPro(string StrUser, string psdD)
        {
            _User = StrUser;
            // _LoginInfo is left alone; login() compares against it and logs in again only when
            // the pair differs.
            _Psd = psdD;
        }
        #endregion

        #region 请求
        /// <summary>
        /// 以GET方式调用淘宝接口(查询)，par为[名,值]对，certCode为应用密钥
        /// </summary>
        public static XmlDocument getXmlFromTaobao(string[,] par, string certCode)
        {
            // Logging in first means the session used by getParams below is already current when
            // the parameters are signed.
            login(certCode);
            WebRequest req = WebRequest.Create(MySettings.Default.TaobaoRestUrl + "?" + getQuery(getParams(par, certCode)));
            return getXml(req, null);
        }

        /// <summary>
        /// 以POST方式新增或修改宝贝，有图片时作为文件(image)一并上传
        /// </summary>
        public static XmlDocument getXmlFromAddORUpdateBaobei(string[,] par, byte[] image, string certCode)
        {
            login(certCode);
            // The tick count in hex makes it unlikely that the boundary appears inside the field
            // values, which are written unencoded.
            string boundary = "----TOP" + DateTime.Now.Ticks.ToString("x");
            MemoryStream body = new MemoryStream();
            foreach (KeyValuePair<string, string> p in getParams(par, certCode))
                write(body, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + p.Key + "\"\r\n\r\n" + p.Value + "\r\n");
            if (image != null)
            {
                write(body, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"image\"; filename=\"image.jpg\"\r\nContent-Type: image/jpeg\r\n\r\n");
                body.Write(image, 0, image.Length);
                write(body, "\r\n");
            }
            // The closing boundary ends with "--"; without it the server cannot tell where the
            // body ends.
            write(body, "--" + boundary + "--\r\n");
            WebRequest req = WebRequest.Create(MySettings.Default.TaobaoRestUrl);
            req.ContentType = "multipart/form-data; boundary=" + boundary;
            return getXml(req, body.ToArray());
        }
        #endregion

        #region 内部方法
        /// <summary>
        /// 用户或密码与已登录的不一致时，以用户名与密码登录，取得会话编号
        /// </summary>
        private static void login(string certCode)
        {
            // Skips when no user is set, or when this user and password already logged in. The
            // "\n" keeps "ab"+"c" from matching "a"+"bc".
            if (_User == null || _User + "\n" + _Psd == _LoginInfo) return;
            // Cleared first, so the login request carries no old session, since empty values are
            // dropped in getParams. If login fails the session stays null and _LoginInfo is
            // unchanged, so the next request tries again.
            _SessionID = null;
            WebRequest req = WebRequest.Create(MySettings.Default.TaobaoLoginUrl);
            req.ContentType = "application/x-www-form-urlencoded";
            XmlDocument doc = getXml(req, Encoding.UTF8.GetBytes(getQuery(getParams(new string[,] { { "nick", _User }, { "password", _Psd } }, certCode))));
            XmlNode session = doc == null ? null : doc.SelectSingleNode("/rsp/top_session");
            if (session == null) return;
            _SessionID = session.InnerText;
            _LoginInfo = _User + "\n" + _Psd;
        }

        /// <summary>
        /// 业务参数加系统参数(api_key、session、timestamp、format、v)，按名排序，再加签名sign；空值不传
        /// </summary>
        private static SortedDictionary<string, string> getParams(string[,] par, string certCode)
        {
            // Business parameters are copied first, so a system name repeated in par is
            // overwritten by the system value.
            string[,] sys = { { "api_key", _APPID }, { "session", _SessionID }, { "timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }, { "format", "xml" }, { "v", "1.0" } };
            // Ordinal order is the plain character order in which the signature string is built; a
            // culture-aware comparer could order names differently.
            SortedDictionary<string, string> p = new SortedDictionary<string, string>(StringComparer.Ordinal);
            foreach (string[,] a in new string[][,] { par, sys })
                for (int i = 0; i < a.GetLength(0); i++)
                    if (!string.IsNullOrEmpty(a[i, 1])) p[a[i, 0]] = a[i, 1];
            // sign is added after hashing, so it is not part of its own input.
            p["sign"] = getSign(p, certCode);
            return p;
        }

        /// <summary>
        /// 签名：MD5(密钥 + 按名排序的各参数名与值 + 密钥)，大写十六进制
        /// </summary>
        private static string getSign(SortedDictionary<string, string> p, string certCode)
        {
            // Example: secret "k" and parameters {a=1, b=2} hash "ka1b2k". BitConverter gives
            // upper-case hex pairs joined by dashes, and removing the dashes leaves 32 characters.
            StringBuilder s = new StringBuilder(certCode);
            foreach (KeyValuePair<string, string> kv in p) s.Append(kv.Key).Append(kv.Value);
            s.Append(certCode);
            return BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(s.ToString()))).Replace("-", "");
        }

        private static string getQuery(SortedDictionary<string, string> p)
        {
            StringBuilder s = new StringBuilder();
            // Names and values are both percent-encoded; an empty dictionary gives "".
            foreach (KeyValuePair<string, string> kv in p)
                s.Append(s.Length == 0 ? "" : "&").Append(Uri.EscapeDataString(kv.Key)).Append('=').Append(Uri.EscapeDataString(kv.Value));
            return s.ToString();
        }

        private static void write(Stream s, string text)
        {
            byte[] b = Encoding.UTF8.GetBytes(text);
            s.Write(b, 0, b.Length);
        }

        /// <summary>
        /// 发送请求(有body时POST)，读取答复为XML；连不上平台时返回null
        /// </summary>
        private static XmlDocument getXml(WebRequest req, byte[] body)
        {
            try
            {
                // A body means POST; otherwise the request keeps WebRequest's default GET.
                if (body != null)
                {
                    req.Method = "POST";
                    using (Stream s = req.GetRequestStream()) s.Write(body, 0, body.Length);
                }
                using (WebResponse rsp = req.GetResponse())
                using (StreamReader r = new StreamReader(rsp.GetResponseStream(), Encoding.UTF8))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(r.ReadToEnd());
                    return doc;
                }
            }
            catch (WebException)
            {
                // Only network and HTTP-status errors become null; a reply that is not well-formed
                // XML throws XmlException to the caller.
                return null;
            }
        }
        #endregion
    }
}
