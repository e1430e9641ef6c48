namespace b2cWebDAL.Procedure
{
    /// <summary>
    /// 存储过程：用户
    /// </summary>
    public class UserInfoSP
    {
        public UserInfoSP() { }

        #region 用户帐户
        public static readonly string UserRegister = "UserRegister";
        public static readonly string UserExistsCheckAtRegister = "UserExistsCheckAtRegister";
        public static readonly string UserActivity = "UserActivity";
        public static readonly string UserGetActivationCodeAgain = "UserGetActivationCodeAgain";
        public static readonly string UserLogin = "UserLogin";
        public static readonly string UserChangeEmail = "UserChangeEmail";
        public static readonly string UserChangePassword = "UserChangePassword";
        public static readonly string UserFindPassword = "UserFindPassword";
        public static readonly string UserChangePasswordAtForget = "UserChangePasswordAtForget";
        #endregion

        #region 用户资料
        public static readonly string UserEditInfo = "UserEditInfo";
        public static readonly string UserUpdateIntegral = "UserUpdateIntegral";
        public static readonly string UserReceivingAddressManage = "UserReceivingAddressManage";
        public static readonly string UserReceivingAddressSetDefault = "UserReceivingAddressSetDefault";
        #endregion
    }
}
