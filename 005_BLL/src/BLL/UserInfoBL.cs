/*
 * Looks up a customer by telephone, mobile number or e-mail through UserInfoDA. The phone lookups
 * return a status code string and hand back the found Model.V_CUSTOMER in an out parameter. Empty
 * or blank input is rejected with "100002" before the data layer is called. GetUserByCallPhone
 * picks the mobile or landline lookup from the number's length and first digit.
 */
using System;
using SQLServerDAL.CustomerServiceDA;
using Model;

namespace BLL
{
    public class UserInfoBL
    {
        /// <summary>
        /// DA接口
        /// </summary>
        private UserInfoDA _mUserDAInter = new UserInfoDA();

        #region 根据手机或电话查询用户

        /// <summary>
        /// 根据电话查询用户
        /// </summary>
        /// <param name="tel">电话</param>
        /// <returns>100000，查询成功,100001，查询失败,100002输入参数不能为空，100003,输入格式错误</returns>
        public string GetUserByTel(out Model.V_CUSTOMER user, String tel)
        {
            // user is set to null first so that it is assigned even when the input check returns
            // early.
            user = null;
            if (tel == null || tel.Trim() == "")
            {
                return "100002";
            }

            // Only blank input is caught here. The raw, untrimmed string is passed on, and any
            // other code comes from the data layer.
            return _mUserDAInter.GetUserByTel(out user, tel);
        }



        /// <summary>
        /// 根据手机查询用户
        /// </summary>
        /// <param name="mobilePhone">手机</param>
        /// <returns>100000，查询成功,100001，查询失败,100002输入参数不能为空，100003,输入格式错误</returns>
        public string GetUserByMobilePhone(out Model.V_CUSTOMER user, String mobilePhone)
        {
            user = null;
            if (mobilePhone == null || mobilePhone.Trim() == "")
            {
                return "100002";
            }

            // As in the telephone lookup, the input goes to the data layer untrimmed.
            return _mUserDAInter.GetUserByMobilePhone(out user, mobilePhone);
        }



        /// <summary>
        /// 根据电话或手机查询用户
        /// </summary>
        /// <param name="callPhone">电话或手机</param>
        /// <returns>100000，查询成功,100001，查询失败,100002输入参数不能为空，100003,输入格式错误</returns>
        public string GetUserByCallPhone(String callPhone, out Model.V_CUSTOMER user)
        {
            user = null;
            if (callPhone == null || callPhone.Trim() == "")
            {
                return "100002";
            }

            // Trimmed here so that surrounding spaces do not upset the length test.
            callPhone = callPhone.Trim();

            //11位数并且不是0开始的是手机
            if (callPhone.Length == 11 && callPhone.Substring(0, 1) != "0")
            {
                // For example, "13800138000" goes here. "01012345678" has 11 characters but starts
                // with 0, and "12345678" is too short, so both fall through to the telephone
                // lookup.
                return GetUserByMobilePhone(out user, callPhone);
            }

            return GetUserByTel(out user, callPhone);
        }
        #endregion

        /// <summary>
        /// 通过email查询UserName
        /// </summary>
        public String GetUserNameByEmail(string where)
        {
            // The argument goes to the data layer unchecked, and its result is returned as it
            // stands.
            return _mUserDAInter.GetUserNameByEmail(where);
        }
    }
}
