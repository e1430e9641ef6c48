namespace b2cWebBLL
{
    /// <summary>
    /// Subject lines for the activation and password-recovery emails.
    /// </summary>
    public class EmailSubject
    {
        /// <summary>
        /// 激活邮件标题
        /// </summary>
        public const string ActivitySubject = "示例商城帐户激活";

        /// <summary>
        /// 找回密码邮件标题
        /// </summary>
        public const string FindPasswordSubject = "示例商城找回密码";
    }
}
