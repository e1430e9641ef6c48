/*
 * Checks a call record in a fixed order and returns the first failing check as a message, and
 * saves the record through PhoneRecordDA only when every check passes. Two paged queries share one
 * data-layer method: one looks up records by caller number, the other by a free search condition.
 * Status updates are passed straight to the data layer.
 */
using System;
using System.Collections.Generic;
using Model;
using SQLServerDAL.CustomerServiceDA;

namespace BLL
{
    public class PhoneRecordBL
    {
        /// <summary>
        /// One data-access instance per BL object, shared by every method here.
        /// </summary>
        PhoneRecordDA _mPhoneRecordDAInter = new PhoneRecordDA();
        
        /// <summary>
        /// 来电记录添加
        /// </summary>
        /// <param name="record">来电记录对象</param>
        public string Add(Model.PhoneRecord record,bool flag, out int recordId)
        {
            // Set first so that every early return still assigns the out value; 0 stays there
            // unless the data layer writes an id.
            recordId = 0;
            if (record.RD_TYPE == 0)
            {
                return "请选择来电类型";
            }
            // Email format is checked only when it is not empty, so a blank email passes here.
            if (record.Email != "")
            {
                bool isEmail = CommonCheck.CheckEmail(record.Email);
                if (!isEmail)
                {
                    return "您输入的邮箱错误";
                }
            }

            if (record.CallPhone == "")
            {
                return"来电号码不能为空"; 
            }

            // The check passes if any one of user code, name, landline, mobile or email is not
            // empty.
            if (record.RD_USERCODE == "" && record.RD_NAME == "" && record.Tel == "" && record.MobilePhone == ""&&record.Email=="")
            {
                return "客户编号，邮箱，电话，手机必填一项";
            }
            if (record.CallPositionNo == "")
            {
                return "座席号不能为空";
            }
            // The call serial number is required only when the caller passes flag = true.
            if (flag)
            {
                if (record.CallOrderId == "")
                {
                    return "来电序列号不能为空";
                }
            }

            if (record.Tel != "")
            {
                bool isTel = CommonCheck.CheckTel(record.Tel);
                if (!isTel)
                {
                    return "固定电话错误";
                }
            }
            if (record.MobilePhone != "")
            {
                bool isMp = CommonCheck.CheckMobilePhone(record.MobilePhone);
                if (!isMp)
                {
                    return "手机号码错误";
                }
            }
            // Any BYZD3 other than "-1" needs at least one character in BYZD4.
            if (record.BYZD3 != "-1")
            {
                if (record.BYZD4.Length < 1)
                {
                    return "请填写关注分类内容"; 
                }
           }

            // When BYZD1 is 1, BYZD6 must not be empty.
            if (record.BYZD1==1)
            {
                if (record.BYZD6.Length <1)
                {
                    return "关联通号编号不能为空";
                }
            }

            // The data layer's string is returned and recordId is set by it.
            return _mPhoneRecordDAInter.Add(record,out recordId);
        }

        /// <summary>
        /// 获取来电记录表记录返回分页(分页数据结果为指定客服来电号码查询结果集)
        /// </summary>
        /// <param name="pageIndex">当前页</param>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="callPhone">来电号码</param>
        /// <param name="recordList">来电记录信息</param>
        /// <param name="recordCount">返回总记录数</param>
        public string GetPagingRecordList(int pageIndex, int pageSize, string callPhone, out List<Model.PhoneRecord> recordList, out int recordCount)
        {
            recordCount = 0;
            recordList = null;
            // A null or blank number returns "100002" without a query, with recordList null and
            // recordCount 0.
            if (callPhone == null || callPhone.Trim() == "")
            {
                return "100002";
            }
            // true tells the shared data-layer method that the string is a caller number; the
            // number is passed without trimming.
            return _mPhoneRecordDAInter.GetPagingRecordList(pageIndex, pageSize, callPhone, true, out recordList, out recordCount);
        }


        /// <summary>
        /// 获取来电记录表记录返回分页(根据指定条件获取数据表记录)
        /// </summary>
        /// <param name="pageIndex">当前页</param>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="condition">检索条件</param>
        /// <param name="recordList">来电记录信息</param>
        /// <param name="recordCount">返回总记录数</param>
        public string GetPagingRecordSearchList(int pageIndex, int pageSize, string condition, out List<Model.PhoneRecord> recordList, out int recordCount)
        {
            recordCount = 0;
            recordList = null;
            // false makes the shared data-layer method treat the string as a search condition;
            // there is no blank check here.
            return _mPhoneRecordDAInter.GetPagingRecordList(pageIndex, pageSize, condition, false, out recordList, out recordCount);
        }

        /// <summary>
        /// 更新处理状态
        /// </summary>
       public string UpdateStatus(int id,string time)
        {
            return _mPhoneRecordDAInter.UpdateStatus(id,time);
        }
    }
}
