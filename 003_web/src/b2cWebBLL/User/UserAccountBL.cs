/*
 * Changes the logged-in user's email or password. The user id is read from the login cookie once,
 * at construction. Passwords are hashed with Md5Psw32 before the data layer compares and stores
 * them. A successful email change sends a new activation email.
 */
using System;
using b2cWebDAL;
using b2cModel;
using b2cCommon;

namespace b2cWebBLL
{
    /// <summary>
    /// 账户信息业务类
    /// </summary>
    public class UserAccountBL
    {
        private int _userId;
        UserInfoDA mUserDA = new UserInfoDA();

        public UserAccountBL()
        {
            // Captured once, so this instance keeps the id it saw at construction even if the
            // login cookie changes later.
            _userId = UserLoginBL.Instance.UserId;
        }

        /// <summary>
        /// 修改邮箱
        /// </summary>
        /// <param name="password">密码</param>
        /// <param name="newEmail">新邮箱</param>
        /// <returns></returns>
        public string ChangeEmail(string password, string newEmail)
        {
            int activationCode;
            if (!CommonCheck.CheckEmail(newEmail))
            {
                return "您输入的邮箱不正确";
            }
            password = SiteCommon.Common.Md5Psw32(password);
            // On success the data layer hands back a new activation code through the out
            // parameter, and the email below needs it.
            string res=mUserDA.ChangeEmail(_userId, password, newEmail,out activationCode);
            if (res.Equals(def.SUCCESS))
            {
                EmailSendBL emailSend = new EmailSendBL(newEmail);
                // The send result replaces the change result. A send failure is therefore reported
                // as a 100001-prefixed error even though the email address was already changed.
                res = emailSend.SendActivationEmail(activationCode);
            }
            return res;
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="oldPassword">旧密码</param>
        /// <param name="newPassword">新密码</param>
        /// <returns></returns>
        public string ChangePassword(string oldPassword,string newPassword)
        {
            // Only the new password's format is checked; the old one is hashed as given and
            // verified by the data layer.
            if (!CommonCheck.CheckPassword(newPassword))
            {
                return "密码长度必须在6-20之间";
            }
            oldPassword=SiteCommon.Common.Md5Psw32(oldPassword);
            newPassword=SiteCommon.Common.Md5Psw32(newPassword);
            return mUserDA.ChangePassword(_userId, oldPassword, newPassword);
        }
    }
}
