/*
 * Manages a user's receiving addresses. Add, Edit and Delete all go through one stored procedure
 * chosen by an action code, SetDefault calls a separate procedure, and the readers load
 * UserReceivingAddress rows from SQL text. Writes through Manage report the procedure's @Ret text
 * when the call succeeds, otherwise the helper's message. Readers return the helper's status or a
 * fixed not-found message and pass the models out. The list and default readers sort by
 * DefaultFlag descending, so the flagged address comes first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using b2cCommon;
using b2cModel;
using b2cWebDAL.Procedure;
using SiteCommon;

namespace b2cWebDAL
{
    public class UserReceivingAddressDA
    {
        /// <summary>
        /// Every field of address is sent for every action code, so the procedure decides which
        /// fields matter for add, edit or delete.
        /// </summary>
        private string Manage(int action, UserReceivingAddress address)
        {
            /*
            action:
                1:添加地址
                2:编辑地址
                3:删除地址
             */
            SqlParameter ret = new SqlParameter("@Ret", SqlDbType.VarChar, 256);
            ret.Direction = ParameterDirection.Output;
            SqlParameter[] paraArray = new SqlParameter[]{
                new SqlParameter("@Action",action),
                new SqlParameter("@ReceivingAddressId",address.ReceivingAddressId),
                new SqlParameter("@UserId",address.UserId),
                new SqlParameter("@FullName",address.FullName),
                new SqlParameter("@CountryId",address.CountryId),
                new SqlParameter("@ProvinceId",address.ProvinceId),
                new SqlParameter("@CityId",address.CityId),
                new SqlParameter("@RegionId",address.RegionId),
                new SqlParameter("@PostalCode",address.PostalCode),
                new SqlParameter("@Address",address.Address),
                new SqlParameter("@Tel",address.Tel),
                new SqlParameter("@MobilePhone",address.MobilePhone),
                new SqlParameter("@Email",address.Email),
                ret
            };
            int RowsAffected = 0;
            string sql = UserInfoSP.UserReceivingAddressManage;
            string errMsg = SqlManager.MySqlHelper.ExecNonSP(sql, paraArray, out RowsAffected);
            if (errMsg.Equals(def.SUCCESS))
            {
                // The helper's success only means the procedure ran; the @Ret text it wrote
                // becomes the final status of the add, edit or delete.
                errMsg = Common.GetString(ret.Value);
            }
            return errMsg;
        }

        public string Add(UserReceivingAddress address)
        {
            return Manage(1, address);
        }

        public string Edit(UserReceivingAddress address)
        {
            return Manage(2, address);
        }

        public string Delete(int receivingAddressId)
        {
            // Only ReceivingAddressId is set here. The other fields keep whatever a new
            // UserReceivingAddress holds and are still sent to the procedure with action 3.
            UserReceivingAddress address = new UserReceivingAddress();
            address.ReceivingAddressId = receivingAddressId;
            return Manage(3, address);
        }

        public string SetDefault(int receivingAddressId)
        {
            // Only the address id is sent, with no @Ret output, so the result is just the helper's
            // status.
            SqlParameter[] paraArray = new SqlParameter[]{
                new SqlParameter("@ReceivingAddressId",receivingAddressId)
            };
            int RowsAffected = 0;
            string sql = UserInfoSP.UserReceivingAddressSetDefault;
            return SqlManager.MySqlHelper.ExecNonSP(sql, paraArray, out RowsAffected);
        }

        public string GetUserAddressList(int userId, out List<UserReceivingAddress> addressList)
        {
            DataSet ds = null;
            addressList = null;
            // The left joins add country, province, city and region names but keep the address
            // even when one of its ids has no match. Sorting is DefaultFlag descending, then id
            // ascending. For example, addresses 5 and 7 with flag 0 and address 3 with flag 1 come
            // back as 3, 5, 7.
            string sql = "select A.*, C.CountryName, P.ProvinceName, CT.CityName, R.RegionName from UserReceivingAddress A left join Country C on A.CountryId = C.CountryId left join Province P on A.ProvinceId = P.ProvinceId left join City CT on A.CityId = CT.CityId left join Region R on A.RegionId = R.RegionId where UserId = " + userId + " order by DefaultFlag DESC, ReceivingAddressId ASC";
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(sql, out ds);
            if (ret.Equals(def.SUCCESS))
            {
                // The list is created only after a successful query, so a user with no addresses
                // gets an empty list with a success status, while a failed query gives null.
                addressList = new List<UserReceivingAddress>(ds.Tables[0].Rows.Count);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    UserReceivingAddress address = new UserReceivingAddress();
                    address.Load(dr);
                    addressList.Add(address);
                }
            }
            return ret;
        }

        public string GetAddressById(int receivingAddressId, out UserReceivingAddress address)
        {
            address = null;
            string sql = "select * from UserReceivingAddress where ReceivingAddressId = " + receivingAddressId;
            DataSet ds = null;
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(sql, out ds);
            if (ret.Equals(def.SUCCESS))
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    address = new UserReceivingAddress();
                    address.Load(dr);
                }
                else
                {
                    // A missing id turns a successful query into the fixed not-found message, and
                    // address stays null.
                    ret = "数据不存在或已被删除";
                }
            }
            return ret;
        }

        public string GetDefaultAddress(int userId, out UserReceivingAddress address)
        {
            address = null;
            // Top 1 takes the row with the highest DefaultFlag and, on ties, the highest id. Using
            // the same addresses 3 (flag 1), 5 and 7 (flag 0), this picks 3. With no flagged row
            // it picks 7, unlike the list, which puts 5 first.
            string sql = "select top 1 * from UserReceivingAddress where UserId = " + userId + " order by DefaultFlag DESC, ReceivingAddressId DESC";
            DataSet ds = null;
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(sql, out ds);
            if (ret.Equals(def.SUCCESS))
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    address = new UserReceivingAddress();
                    address.Load(dr);
                }
                else
                {
                    // A user with no addresses gets the fixed not-found message instead of a
                    // success status with a null address.
                    ret = "数据不存在或已被删除";
                }
            }
            return ret;
        }
    }
}
