namespace BLL
{
    /// <summary>
    /// Every pattern is anchored with ^ and $. Tel matches "010-12345678", and also a bare run of 5
    /// to 10 digits, because the prefix may be empty.
    /// </summary>
    public class RegexPattern
    {
        /// <summary>
        /// 匹配Email地址
        /// </summary>
        public const string Email = @"^\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$";

        /// <summary>
        /// 匹配用户账号是否合法(允许3-18个字母、数字或下划线)
        /// </summary>
        public const string UserName = @"^[\w]{3,18}$";

        /// <summary>
        /// 匹配用户密码(长度在6-20之间)
        /// </summary>
        public const string Password = @"^.{6,20}$";

        /// <summary>
        /// 匹配手机号码(以1开头的11位数字)
        /// </summary>
        public const string MobilePhone = @"^1[\d]{10}$";

        /// <summary>
        /// 匹配国内电话号码(可带区号和连字符)
        /// </summary>
        public const string Tel = @"^[\d]{0,5}[\-]?[\d]{5,10}$";
    }
}
