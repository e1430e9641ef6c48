namespace b2cWebBLL
{
    /// <summary>
    /// 正规表达式样板.
    /// </summary>
    public class RegexPattern
    {
        /// <summary>
        /// EMAIL.
        /// </summary>
        public const string Email = @"^\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$";

        /// <summary>
        /// 用户名.
        /// </summary>
        public const string UserName = @"^[\w]{3,18}$";

        /// <summary>
        /// 密码.
        /// </summary>
        public const string Password = @"^.{6,20}$";
    }
}
