
/*
 * Validates an email address and, only when it passes CommonCheck.CheckEmail, has EmailSendBL send
 * a recommendation mail, returning a status string.
 */
namespace BLL
{
    /// <summary>
    /// 会员邮件发送
    /// </summary>
    public class UserMailSend
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public UserMailSend()
        { }

        /// <summary>
        /// 向指定邮箱发送推荐邮件
        /// </summary>
        public string SendMailRecommend(string email, string nike)
        {
            if (!CommonCheck.CheckEmail(email))
            {
                // This error text comes back in the same string as the sender's result, so callers
                // tell them apart by content.
                return "邮箱错误";
            }
            EmailSendBL mailSender = new EmailSendBL(email, "RecommandSubject", "");
            string result = mailSender.SendRecommendEmail(email, nike);
            return result;
        }
    }
}
