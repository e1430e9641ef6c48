using System;
using System.Configuration;
using System.Net;
using System.Net.Mail;
using System.Text;
using b2cCommon;

namespace b2cWebBLL
{
    /// <summary>
    /// 邮件发送(SMTP设置取自appSettings：FromEmail、EmailEnCode、EmailHost、EmailPort、EmailUserName、EmailPWD)
    /// </summary>
    public class EmailManage
    {
        #region 属性

        /// <summary>
        /// 邮件标题
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// 收件人邮箱
        /// </summary>
        public string ToEmail { get; set; }

        /// <summary>
        /// 邮件内容(HTML)
        /// </summary>
        public string Body { get; set; }

        #endregion

        #region 发送

        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <returns>成功返回def.SUCCESS,失败返回错误信息</returns>
        public string SendEmail()
        {
            // Every failure, including a missing setting, a non-numeric EmailPort or an SMTP
            // error, returns the exception message instead of throwing. Callers compare the result
            // against def.SUCCESS.
            try
            {
                // The configured encoding applies to both the subject and the body.
                Encoding encoding = Encoding.GetEncoding(ConfigurationManager.AppSettings["EmailEnCode"]);
                // Both objects are disposed when the send finishes or fails.
                using (MailMessage message = new MailMessage(ConfigurationManager.AppSettings["FromEmail"], ToEmail))
                using (SmtpClient client = new SmtpClient(ConfigurationManager.AppSettings["EmailHost"], int.Parse(ConfigurationManager.AppSettings["EmailPort"])))
                {
                    message.Subject = Subject;
                    message.SubjectEncoding = encoding;
                    message.Body = Body;
                    message.BodyEncoding = encoding;
                    message.IsBodyHtml = true;
                    client.Credentials = new NetworkCredential(ConfigurationManager.AppSettings["EmailUserName"], ConfigurationManager.AppSettings["EmailPWD"]);
                    client.Send(message);
                }
                return def.SUCCESS;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        #endregion
    }
}
