/*
 * Handles account activation by email and activation code, and resends an activation code by mail.
 * Both methods reject a malformed email before touching the database. Resending sends mail only
 * when the data layer reports success, and the mail result then becomes the return value.
 */
using System;
using b2cModel;

namespace b2cWebBLL
{
    /// <summary>
    /// 用户激活类
    /// </summary>
    public class UserActivityBL
    {
        private b2cWebDAL.UserInfoDA mUserDA = new b2cWebDAL.UserInfoDA();

        /// <summary>
        /// 用户激活
        /// </summary>
        /// <param name="email">邮箱</param>
        /// <param name="activationCode">激活码</param>
        /// <returns>错误消息</returns>
        public string UserActivity(string email, int activationCode)
        {
            if (!CommonCheck.CheckEmail(email))
            {
                return "您输入的邮箱不正确";
            }

            // The code is handed over as an int, and whether it matches this email is judged by
            // the data layer.
            return mUserDA.UserActivity(email, activationCode);
        }

        /// <summary>
        /// 重新获取激活码
        /// </summary>
        /// <param name="email"></param>
        /// <returns></returns>
        public string GetActivationCodeAgain(string email)
        {
            int activationCode = 0;

            if (!CommonCheck.CheckEmail(email))
            {
                return "邮箱错误";
            }

            string xReturn = mUserDA.GetActivationCodeAgain(email, out activationCode);

            if (xReturn.Equals(b2cCommon.def.SUCCESS))
            {
                EmailSendBL emailSendBLL = new EmailSendBL(email);
                // The mail step's status replaces the database status, so a failed send is
                // reported even though the data step succeeded.
                xReturn = emailSendBLL.SendActivationEmail(activationCode);
            }

            return xReturn;
        }
    }
}
