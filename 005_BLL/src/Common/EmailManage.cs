using System;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace Common
{
    /// <summary>
    /// 邮件发送(SMTP)
    /// </summary>
    public class EmailManage
    {
        #region 属性

        /// <summary>
        /// 邮件标题
        /// </summary>
        public string Subject { get; set; }
        /// <summary>
        /// 收件人地址
        /// </summary>
        public string ToEmail { get; set; }
        /// <summary>
        /// 发件人地址
        /// </summary>
        public string FromEmail { get; set; }
        /// <summary>
        /// 邮件编码,如utf-8、gb2312
        /// </summary>
        public string EnCoding { get; set; }
        /// <summary>
        /// SMTP服务器
        /// </summary>
        public string Host { get; set; }
        /// <summary>
        /// SMTP端口
        /// </summary>
        public int Port { get; set; }
        /// <summary>
        /// SMTP帐号
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// SMTP密码
        /// </summary>
        public string Pwd { get; set; }
        /// <summary>
        /// 邮件内容(HTML)
        /// </summary>
        public string Body { get; set; }

        #endregion

        #region 发送

        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <returns>成功返回"000000",失败返回错误信息</returns>
        public string SendEmail()
        {
            try
            {
                Encoding encoding = Encoding.GetEncoding(EnCoding);
                using (MailMessage message = new MailMessage(FromEmail, ToEmail))
                {
                    message.Subject = Subject;
                    message.SubjectEncoding = encoding;
                    message.Body = Body;
                    message.BodyEncoding = encoding;
                    message.IsBodyHtml = true;
                    using (SmtpClient client = new SmtpClient(Host, Port))
                    {
                        if (!string.IsNullOrEmpty(UserName))
                            client.Credentials = new NetworkCredential(UserName, Pwd);
                        client.Send(message);
                    }
                }
                return BLL.def.SUCCESS;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        #endregion
    }
}
