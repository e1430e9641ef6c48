/*
 * Manages a user's delivery addresses by passing requests to UserReceivingAddressDA. Add and Edit
 * run CheckData first, and if validation fails they return its message without calling the data
 * layer. The other methods call the data layer directly and return its SUCCESS-or-error string.
 * GetDefaultAddress takes the user from the login cookie, while GetUserAddressList takes the user
 * id as a parameter.
 */
using System;
using System.Collections.Generic;
using b2cModel;
using b2cWebDAL;

namespace b2cWebBLL
{
    /// <summary>
    /// 用户收货地址业务类
    /// </summary>
    public class UserReceivingAddressBL
    {
        private UserReceivingAddressDA _mAddressDA = new UserReceivingAddressDA();

        /// <summary>
        /// 用户添加新收货地址
        /// </summary>
        /// <param name="address">收货地址实体类</param>
        /// <returns>成功：SUCCESS，不成：错误</returns>
        public string Add(UserReceivingAddress address)
        {
            string error;

            // Validation runs before any database call; on failure the message of the first rule
            // that failed is returned.
            if (CheckData(address, out error))
            {
                return _mAddressDA.Add(address);
            }
            else
                return error;
        }

        /// <summary>
        /// 编辑收货地址
        /// </summary>
        /// <param name="address">地址实体类</param>
        /// <returns>成功：SUCCESS，不成：返回错误</returns>
        public string Edit(UserReceivingAddress address)
        {
            string error;

            // Edit applies the same rules as Add, so an existing address cannot be saved into a
            // state Add would reject.
            if (CheckData(address, out error))
            {
                return _mAddressDA.Edit(address);
            }
            else
                return error;
        }

        /// <summary>
        /// 删除收货地址
        /// </summary>
        /// <param name="receivingAddressId">收货地址标识</param>
        /// <returns></returns>
        public string Delete(int receivingAddressId)
        {
            return _mAddressDA.Delete(receivingAddressId);
        }

        /// <summary>
        /// 设置默认收货地址
        /// </summary>
        /// <param name="receivingAddressId">收货地址标识</param>
        /// <returns></returns>
        public string SetDefault(int receivingAddressId)
        {
            return _mAddressDA.SetDefault(receivingAddressId);
        }

        /// <summary>
        /// 得到login用户的收货地址
        /// </summary>
        /// <param name="addressList">地址实体类集合</param>
        /// <returns>成功返回：SUCCESS，不成：返回错误</returns>
        public string GetUserAddressList(int userId, out List<UserReceivingAddress> addressList)
        {
            return _mAddressDA.GetUserAddressList(userId, out addressList);
        }

        /// <summary>
        /// 得到收货地址实体类
        /// </summary>
        /// <param name="receivingAddressId">收货地址标识</param>
        /// <param name="address">收货地址实体类</param>
        /// <returns></returns>
        public string GetAddressById(int receivingAddressId, out UserReceivingAddress address)
        {
            return _mAddressDA.GetAddressById(receivingAddressId, out address);
        }

        /// <summary>
        /// 得到login用户的默认收货地址
        /// </summary>
        /// <param name="address">收货地址实体类</param>
        /// <returns></returns>
        public string GetDefaultAddress(out UserReceivingAddress address)
        {
            // The user comes from the login cookie; without a valid cookie the id passed is 0.
            return _mAddressDA.GetDefaultAddress(UserLoginBL.Instance.UserId, out address);
        }

        /// <summary>
        /// 数据校验
        /// </summary>
        /// <param name="address">待检验的收货地址实体类</param>
        /// <param name="error">返回错误描述</param>
        /// <returns>没错误为真</returns>
        private bool CheckData(UserReceivingAddress address, out string error)
        {
            // Rules run in order and stop at the first failure, so only one message is ever
            // reported.
            error = "";
            // FullName and Address must not be null or these checks throw; a one-character name
            // such as "A" is rejected.
            if (address.FullName.Length < 2)
            {
                error = "姓名错误";
                return false;
            }
            if (address.Address.Trim() == "")
            {
                error = "地址错误";
                return false;
            }
            // Either number is enough. Because && short-circuits, MobilePhone is only read when
            // Tel is blank.
            if (address.Tel.Trim() == "" && address.MobilePhone.Trim() == "")
            {
                error = "请输入联系电话或手机";
                return false;
            }
            // Email is optional and an empty string skips the check, but whitespace-only text is
            // not trimmed and so fails CheckEmail.
            if (address.Email != "")
            {
                if (!CommonCheck.CheckEmail(address.Email))
                {
                    error = "邮箱错误";
                    return false;
                }
            }
            return true;
        }
    }
}
