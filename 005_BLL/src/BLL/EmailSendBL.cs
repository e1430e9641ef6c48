/*
 * Sends templated HTML emails for account and order events through EmailManage. The constructor
 * reads the SMTP settings and the subject from AppSettings and loads the first stored email
 * template once. Each Send method builds a body from that template's matching section plus fixed
 * text, copies the shared settings onto a new EmailManage and returns its result. A result other
 * than def.SUCCESS comes back with a fixed numeric prefix, so callers compare against def.SUCCESS
 * to detect success. One instance serves one recipient, one subject and one custom body.
 */
using System;
using System.Net;
using System.Text;
using Common;

namespace BLL
{
    public class EmailSendBL
    {
        private string _toEmail;
        private string _fromEmail;
        private string _encoding;
        private string _host;
        private  int _port;
        private string _username;
        private string _password;
        /// <summary>
        /// Holds the resolved subject text, not the configuration key it was read from.
        /// </summary>
        private string _subject;
        /// <summary>
        /// Holds the first template record, or null when none exist. Every Send method except
        /// SendCustomEmail puts its own section of this record at the top of the body.
        /// </summary>
        private Model.EMAILBODY _body;
        /// <summary>
        /// Only SendCustomEmail reads this; the other Send methods ignore it.
        /// </summary>
        private string _customBody;


        public EmailSendBL(string toEmail,string subjectKey,string body)
        {
            _toEmail = toEmail;
            // Each AppSettings key read here must exist, because calling ToString on a missing
            // entry throws. EmailPort must also parse as an integer, or int.Parse throws.
            _fromEmail = System.Configuration.ConfigurationManager.AppSettings["FromEmail"].ToString();
            _encoding = System.Configuration.ConfigurationManager.AppSettings["EmailEnCode"].ToString();
            _host = System.Configuration.ConfigurationManager.AppSettings["EmailHost"].ToString();
            _port = int.Parse(System.Configuration.ConfigurationManager.AppSettings["EmailPort"].ToString());
            _username = System.Configuration.ConfigurationManager.AppSettings["EmailUserName"].ToString();
            _password = System.Configuration.ConfigurationManager.AppSettings["EmailPWD"].ToString();
            // subjectKey names an AppSettings entry, so each kind of email can use its own
            // configured subject.
            _subject = System.Configuration.ConfigurationManager.AppSettings[subjectKey].ToString();
            _customBody = body;
            // The template is read once here, so every Send call on this instance uses the same
            // record even if the stored templates change later.
            _body = GetEmailBody();
        }

        /// <summary>
        /// 获取邮件模板
        /// </summary>
        /// <returns></returns>
        private Model.EMAILBODY GetEmailBody()
        {
            System.Collections.Generic.List<Model.EMAILBODY> l = new EMAILBODY().GetAllList();
            // Only the first record is used. When several templates exist, the order returned by
            // GetAllList decides which one applies.
            if (l.Count > 0) return l[0];
            return null;
        }
        /// <summary>
        /// 发送激活邮件
        /// </summary>
        /// <param name="activationCode"></param>
        /// <returns></returns>
        public string SendActivationEmail(int activationCode)
        {
            EmailManage em = new EmailManage();
            em.Subject = _subject; //邮件标题
            // ToEmail is the address given to the constructor, the same one embedded in the
            // activation link below.
            em.ToEmail = _toEmail;
            em.FromEmail = _fromEmail;
            em.EnCoding = _encoding;
            em.Host = _host;
            em.Port = _port;
            em.UserName = _username;
            em.Pwd = _password;

            StringBuilder sb = new StringBuilder(200);
            // Without a template, the body starts directly with the fixed text.
            if (_body != null)
            {
                sb.Append(_body.ActivityBody);
                sb.Append("<br/>");
            }
            // {0} is the recipient address and {1} the activation code; each appears in both the
            // href and the link text. The code is also shown on its own for manual entry.
            sb.AppendFormat("请单击以下连接激活您的帐号完成注册<br><a href=\"http://www.shop.example/useractivity.aspx?Email={0}&ActivationCode={1}\" target=\"_blank\">http://www.shop.example/useractivity.aspx?Email={0}&ActivationCode={1}</a><br>如果没有显示上面的激活连接，请进入激活页面手动激活<br>"
                +"激活页面地址:<a href=\"http://www.shop.example/useractivity.aspx\" target=\"_blank\">http://www.shop.example/useractivity.aspx</a><br>激活码:{1}", _toEmail,activationCode);
            em.Body = sb.ToString();//邮件主体
            string rs = em.SendEmail();
            // Any result other than def.SUCCESS is returned with the prefix added in front, so the
            // message from EmailManage still follows it.
            if (!rs.Equals(def.SUCCESS))
            {
                rs = "100001" + rs;
            }
            return rs; 
        }

        /// <summary>
        /// 发送修改密码邮件
        /// </summary>
        /// <param name="userToken"></param>
        /// <returns></returns>
        public string SendChangePwdEmail(string userToken)
        {
            // The body is built before EmailManage is created; this order differs from
            // SendActivationEmail, but the message sent is assembled the same way.
            StringBuilder sb = new StringBuilder(200);
            if (_body != null)
            {
                sb.Append(_body.FindPasswordBody);
                sb.Append("<br/>");
            }
            // userToken goes into both the href and the link text unchanged, so it must already be
            // valid inside a query string.
            sb.AppendFormat("请单击以下连接重新设置您的密码<br><a href=\"http://www.shop.example/ChangePasswordAtForget.aspx?UserToken={0}\" target=\"_blank\">http://www.shop.example/ChangePasswordAtForget.aspx?UserToken={0}</a>", userToken);

            EmailManage em = new EmailManage();
            em.Subject = _subject; //邮件标题
            em.ToEmail = _toEmail;
            em.Body = sb.ToString();
            em.FromEmail = _fromEmail;
            em.EnCoding = _encoding;
            em.Host = _host;
            em.Port = _port;
            em.UserName = _username;
            em.Pwd = _password;

            string rs = em.SendEmail();
            if (!rs.Equals(def.SUCCESS))
            {
                rs = "100001" + rs;
            }
            return rs; 
        }

        /// <summary>
        /// 发送推荐邮件
        /// </summary>
        /// <param name="_mail"></param>
        /// <param name="nike"></param>
        /// <returns></returns>
        public string  SendRecommendEmail(string _mail, string nike)
        {
            StringBuilder sb = new StringBuilder(200);
            if (_body != null)
            {
                sb.Append(_body.RecommendMailBody);
                sb.Append("<br/>");
            }
            // Site name and URL are read from AppSettings on each call rather than in the
            // constructor, and both keys must exist or ToString throws.
            string webName=System.Configuration.ConfigurationManager.AppSettings["WebSiteName"].ToString();
            string webUrl=System.Configuration.ConfigurationManager.AppSettings["WebSiteUrl"].ToString();
            // The nickname is HTML-encoded where it is shown as text and URL-encoded where it
            // becomes the Recommend query value. Example: the nickname "A&B" is shown as "A&amp;B"
            // and linked as "?Recommend=A%26B".
            sb.AppendFormat("来自你朋友:{0}的推荐,请单击以下连接登陆{1}<br/><a href=\"{2}?Recommend={3}\" target=\"_blank\">{2}?Recommend={3}</a>",WebUtility.HtmlEncode(nike),webName,webUrl,WebUtility.UrlEncode(nike));

            EmailManage em = new EmailManage();
            em.Subject = _subject;
            em.ToEmail = _toEmail;
            em.Body = sb.ToString();
            em.FromEmail = _fromEmail;
            em.EnCoding = _encoding;
            em.Host = _host;
            em.Port = _port;
            em.UserName = _username;
            em.Pwd = _password;

            string rs = em.SendEmail();
            if (!rs.Equals(def.SUCCESS))
            {
                rs = "100001" + rs;
            }
            return rs; 
        }

        /// <summary>
        /// 发送注册邮件
        /// </summary>
        /// <returns></returns>
        public string SendRegisterEmail()
        {
            StringBuilder sb = new StringBuilder(200);
            if (_body != null)
            {
                sb.Append(_body.RegisterBody);
                sb.Append("<br/>");
            }
            string webName = System.Configuration.ConfigurationManager.AppSettings["WebSiteName"].ToString();
            string webUrl = System.Configuration.ConfigurationManager.AppSettings["WebSiteUrl"].ToString();
            // {0} is the site name, and webUrl fills {1} as both the href and the visible link
            // text.
            sb.AppendFormat("恭喜您已经成功注册为{0}的会员，点击此链接马上登陆<a href=\"{1}\" target=\"_blank\">{1}</a></br>",webName,webUrl);

            EmailManage em = new EmailManage();
            em.Subject = _subject;
            em.ToEmail = _toEmail;
            em.Body = sb.ToString();
            em.FromEmail = _fromEmail;
            em.EnCoding = _encoding;
            em.Host = _host;
            em.Port = _port;
            em.UserName = _username;
            em.Pwd = _password;

            string rs = em.SendEmail();
            if (!rs.Equals(def.SUCCESS))
            {
                rs = "100001" + rs;
            }
            return rs; 
        }

        /// <summary>
        /// 发送下单邮件
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public string SendOrderEmail(string orderId)
        {
            StringBuilder sb = new StringBuilder(200);
            if (_body != null)
            {
                sb.Append(_body.OrderBody);
                sb.Append("<br/>");
            }
            string webName = System.Configuration.ConfigurationManager.AppSettings["WebSiteName"].ToString();
            string webUrl = System.Configuration.ConfigurationManager.AppSettings["WebSiteUrl"].ToString();
            // {0} is the site name, {1} the order id and {2} the site URL, which is used twice for
            // the href and the link text.
            sb.AppendFormat("您已在{0}下单成功，订单编号是{1},此订单正在等待客服处理。<br/>详情可登陆<a href=\"{2}\" target=\"_blank\">{2}</a></br>", webName, orderId, webUrl);

            EmailManage em = new EmailManage();
            em.Subject = _subject;
            em.ToEmail = _toEmail;
            em.Body = sb.ToString();
            em.FromEmail = _fromEmail;
            em.EnCoding = _encoding;
            em.Host = _host;
            em.Port = _port;
            em.UserName = _username;
            em.Pwd = _password;

            string rs = em.SendEmail();
            if (!rs.Equals(def.SUCCESS))
            {
                rs = "100001" + rs;
            }
            return rs; 
        }

        /// <summary>
        /// 发送支付邮件
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public string SendPayEmail(string orderId)
        {
            StringBuilder sb = new StringBuilder(200);
            if (_body != null)
            {
                sb.Append(_body.PayBody);
                sb.Append("<br/>");
            }
            string webName = System.Configuration.ConfigurationManager.AppSettings["WebSiteName"].ToString();
            string webUrl = System.Configuration.ConfigurationManager.AppSettings["WebSiteUrl"].ToString();
            // This follows the same layout as the order email: site name, order id, then the site
            // URL as the link.
            sb.AppendFormat("您在{0}的订单{1}已支付成功。<br/>详情可登陆<a href=\"{2}\" target=\"_blank\">{2}</a></br>", webName, orderId, webUrl);

            EmailManage em = new EmailManage();
            em.Subject = _subject;
            em.ToEmail = _toEmail;
            em.Body = sb.ToString();
            em.FromEmail = _fromEmail;
            em.EnCoding = _encoding;
            em.Host = _host;
            em.Port = _port;
            em.UserName = _username;
            em.Pwd = _password;

            string rs = em.SendEmail();
            if (!rs.Equals(def.SUCCESS))
            {
                rs = "100001" + rs;
            }
            return rs; 
        }

        
        /// <summary>
        /// 发送发货邮件
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public string SendDeliveryEmail(string orderId)
        {
            StringBuilder sb = new StringBuilder(200);
            if (_body != null)
            {
                sb.Append(_body.DeliveryBody);
                sb.Append("<br/>");
            }
            string webName = System.Configuration.ConfigurationManager.AppSettings["WebSiteName"].ToString();
            string webUrl = System.Configuration.ConfigurationManager.AppSettings["WebSiteUrl"].ToString();
            // The delivery text names only the site and the order, with no link.
            sb.AppendFormat("您在{0}的订单{1}已发货，请注意查收。",webName,orderId);

            EmailManage em = new EmailManage();
            em.Subject = _subject;
            em.ToEmail = _toEmail;
            em.Body = sb.ToString();
            em.FromEmail = _fromEmail;
            em.EnCoding = _encoding;
            em.Host = _host;
            em.Port = _port;
            em.UserName = _username;
            em.Pwd = _password;

            string rs = em.SendEmail();
            if (!rs.Equals(def.SUCCESS))
            {
                rs = "100001" + rs;
            }
            return rs; 
        }

        /// <summary>
        /// 定制化发送邮件
        /// </summary>
        /// <returns></returns>
        public string SendCustomEmail()
        {
            StringBuilder sb = new StringBuilder(200);
            // The caller's body is sent as given, followed by a line break, with no template
            // section in front.
            sb.Append(_customBody);
            sb.Append("<br/>");

            EmailManage em = new EmailManage();
            em.Subject = _subject;
            em.ToEmail = _toEmail;
            em.Body = sb.ToString();
            em.FromEmail = _fromEmail;
            em.EnCoding = _encoding;
            em.Host = _host;
            em.Port = _port;
            em.UserName = _username;
            em.Pwd = _password;

            string rs = em.SendEmail();
            if (!rs.Equals(def.SUCCESS))
            {
                rs = "100001" + rs;
            }
            return rs; 
        }


    }
}
