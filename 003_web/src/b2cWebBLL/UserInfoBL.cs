/*
 * User account operations: profile edits, username and email existence checks, registration with
 * an activation mail, user and rank lookups, and points updates for the signed-in user. Most
 * methods forward to one shared UserInfoDA. UserRegister validates input, transforms the password,
 * registers the user, then mails the activation code. UpdateIntegral takes the user id from the
 * current login instead of a parameter.
 */
using System;
using b2cModel;

namespace b2cWebBLL
{
    /// <summary>
    /// 用户信息管理类
    /// </summary>
    public class UserInfoBL
    {
        private b2cWebDAL.UserInfoDA mUserDA = new b2cWebDAL.UserInfoDA();

        /// <summary>
        /// 修改用户基本信息
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public string EditInfo(UserInfo user)
        {
            return mUserDA.EditInfo(user);
        }

        /// <summary>
        /// 检查用户名是否已存在
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public string UserExists(string username, out bool flag)
        {
            // The returned string is the query status, while whether the name exists comes back in
            // flag, so callers need to check both.
            return mUserDA.UserExists(username, out flag);
        }

        /// <summary>
        /// 检查邮箱是否已经存在
        /// </summary>
        /// <param name="email"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public string EmailExists(string email, out bool flag)
        {
            // As with UserExists, the status and the existence answer come back separately.
            return mUserDA.EmailExists(email, out flag);
        }

        /// <summary>
        /// 用户注册
        /// </summary>
        /// <param name="username"></param>
        /// <param name="email"></param>
        /// <param name="password"></param>
        /// <param name="recommender"></param>
        /// <returns></returns>
        public string UserRegister(string username, string email, string password, string recommender)
        {
            int activationCode = 0;

            // Checks run in the order name, email, password, and the first failure's message is
            // returned without touching the database.
            if (!CommonCheck.CheckUserName(username))
            {
                return "用户名错误：用户名必须为a-zA-Z_0-9，长度为3-18";
            }
            if (!CommonCheck.CheckEmail(email))
            {
                return "邮箱错误";
            }
            if (!CommonCheck.CheckPassword(password))
            {
                return "密码错误：长度必须在6-20之间";
            }
            // The password is replaced by its SiteCommon.Common.Md5Psw32 result before the data
            // layer sees it, so only that value is passed on.
            password = SiteCommon.Common.Md5Psw32(password);

            string xReturn = mUserDA.UserRegister(username, email, password, recommender, out activationCode);

            // The activation mail is sent only after a successful registration. Its status
            // replaces the registration status, so a failed send is reported even though the
            // account step succeeded.
            if (xReturn.Equals(b2cCommon.def.SUCCESS))
            {
                EmailSendBL emailSendBLL = new EmailSendBL(email);
                xReturn = emailSendBLL.SendActivationEmail(activationCode);
            }

            return xReturn;
        }

        /// <summary>
        /// 根据用户编号获取用户信息
        /// </summary>
        /// <param name="userId">编号</param>
        /// <param name="user">用户信息</param>
        /// <returns></returns>
        public string GetUserById(int userId,out UserInfo user)
        {
            return mUserDA.GetUserInfoById(userId, out user);
        }

        /// <summary>
        /// 获取会员等级
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        public string GetUserRank(int userId, out UserInfo user)
        {
            return mUserDA.GetUserRank(userId, out user);
        }

        /// <summary>
        /// 修改用户积分
        /// </summary>
        /// <param name="integral">积分</param>
        /// <returns></returns>
        public string UpdateIntegral(int integral)
        {
            // Only the currently logged-in user's points can be changed; when no user is logged
            // in, the data layer is not called.
            if (UserLoginBL.Instance.IsLogin())
            {
                return mUserDA.UpdateIntegral(UserLoginBL.Instance.UserId, integral);
            }
            else
            {
                return "用户尚未登录或登录已超时";
            }
        }
    }
}
