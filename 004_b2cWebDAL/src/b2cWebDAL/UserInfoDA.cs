/*
 * Wraps user account work: registration, existence checks, activation, login, email and password
 * changes, profile edits and reads, and integral updates. Most writes call a stored procedure
 * named in UserInfoSP and read an @Ret output after the call. The result is the helper's message
 * if the call failed, otherwise the procedure's @Ret text. Extra outputs such as activation codes
 * or registration times are copied out only when both levels equal def.SUCCESS; otherwise they
 * keep their defaults of 0, null or DateTime.MinValue.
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
    public class UserInfoDA
    {
        public string UserActivity(string email, int activationCode)
        {
            // @Ret is an output VarChar(256) that the procedure fills with its own status text. It
            // holds a value only after ExecNonSP has run, so it is read after the call.
            SqlParameter ret = new SqlParameter("@Ret", SqlDbType.VarChar, 256);
            ret.Direction = ParameterDirection.Output;
            SqlParameter[] paraArray = new SqlParameter[]{
                ret,
                new SqlParameter("@Email",email),
                new SqlParameter("@ActivationCode",activationCode)
            };
            int RowsAffected = 0;
            string sql = UserInfoSP.UserActivity;
            string errMsg = SqlManager.MySqlHelper.ExecNonSP(sql, paraArray, out RowsAffected);
            if (errMsg.Equals(def.SUCCESS))
            {
                // The helper's success only means the procedure ran, so the caller gets the
                // procedure's @Ret text as the real outcome.
                return Common.GetString(ret.Value);
            }
            return errMsg;
        }

        public string ChangeEmail(int userId, string password, string newEmail, out int activationCode)
        {
            activationCode = 0;
            SqlParameter activationCodePara = new SqlParameter("@ActivationCode", SqlDbType.Int);
            activationCodePara.Direction = ParameterDirection.Output;
            SqlParameter ret = new SqlParameter("@Ret", SqlDbType.VarChar, 256);
            ret.Direction = ParameterDirection.Output;
            SqlParameter[] paraArray = new SqlParameter[]{
                activationCodePara,
                ret,
                new SqlParameter("@UserId",userId),
                new SqlParameter("@Password",password),
                new SqlParameter("@NewEmail",newEmail)
            };
            int RowsAffected = 0;
            string sql = UserInfoSP.UserChangeEmail;
            string errMsg = SqlManager.MySqlHelper.ExecNonSP(sql, paraArray, out RowsAffected);
            if (errMsg.Equals(def.SUCCESS))
            {
                errMsg = Common.GetString(ret.Value);
                // This second check makes sure the procedure's own @Ret reports success before the
                // @ActivationCode output is trusted.
                if (errMsg.Equals(def.SUCCESS))
                {
                    activationCode = Common.GetInt(activationCodePara.Value);
                }
            }
            return errMsg;
        }

        public string ChangePassword(int userId, string oldPassword, string newPassword)
        {
            SqlParameter ret = new SqlParameter("@Ret", SqlDbType.VarChar, 256);
            ret.Direction = ParameterDirection.Output;
            SqlParameter[] paraArray = new SqlParameter[]{
                ret,
                new SqlParameter("@UserId",userId),
                new SqlParameter("@OldPassword",oldPassword),
                new SqlParameter("@NewPassword",newPassword)
            };
            int RowsAffected = 0;
            string sql = UserInfoSP.UserChangePassword;
            string errMsg = SqlManager.MySqlHelper.ExecNonSP(sql, paraArray, out RowsAffected);
            if (errMsg.Equals(def.SUCCESS))
            {
                return Common.GetString(ret.Value);
            }
            return errMsg;
        }

        public string ChangePasswordAtForget(string email, string regTimeStamp, string newPassword)
        {
            SqlParameter ret = new SqlParameter("@Ret", SqlDbType.VarChar, 256);
            ret.Direction = ParameterDirection.Output;
            SqlParameter[] paraArray = new SqlParameter[]{
                ret,
                new SqlParameter("@Email",email),
                new SqlParameter("@RegTimeStamp",regTimeStamp),
                new SqlParameter("@NewPassword",newPassword)
            };
            int RowsAffected = 0;
            string sql = UserInfoSP.UserChangePasswordAtForget;
            string errMsg = SqlManager.MySqlHelper.ExecNonSP(sql, paraArray, out RowsAffected);
            if (errMsg.Equals(def.SUCCESS))
            {
                return Common.GetString(ret.Value);
            }
            return errMsg;
        }

        public string EditInfo(UserInfo user)
        {
            SqlParameter[] paraArray = new SqlParameter[]{
                new SqlParameter("@UserId",user.UserId),
                new SqlParameter("@NickName",user.NickName),
                new SqlParameter("@RealName",user.RealName),
                new SqlParameter("@IdentityCard",user.IdentityCard),
                new SqlParameter("@Sex",user.Sex),
                new SqlParameter("@Birthday",user.Birthday),
                new SqlParameter("@CountryId",user.CountryId),
                new SqlParameter("@ProvinceId",user.ProvinceId),
                new SqlParameter("@CityId",user.CityId),
                new SqlParameter("@RegionId",user.RegionId),
                new SqlParameter("@PostalCode",user.PostalCode),
                new SqlParameter("@Address",user.Address),
                new SqlParameter("@Msn",user.Msn),
                new SqlParameter("@QQ",user.QQ),
                new SqlParameter("@MobilePhone",user.MobilePhone),
                new SqlParameter("@Tel",user.Tel),
                new SqlParameter("@InterestIdList",user.InterestIdList),
                new SqlParameter("@IncomeId",user.IncomeId),
                new SqlParameter("@VocationId",user.VocationId),
                new SqlParameter("@Intro",user.Intro)
            };
            int RowsAffected = 0;
            string sql = UserInfoSP.UserEditInfo;
            return SqlManager.MySqlHelper.ExecNonSP(sql, paraArray, out RowsAffected);
        }

        private string UserExistsManage(int action, string username, string email, out bool flag)
        {
            flag = false;
            SqlParameter ret = new SqlParameter("@Ret", SqlDbType.Int);
            ret.Direction = ParameterDirection.Output;
            SqlParameter[] paraArray = new SqlParameter[]{
                ret,
                new SqlParameter("@Action",action),
                new SqlParameter("@UserName",username),
                new SqlParameter("@Email",email)
            };
            int RowsAffected = 0;
            string sql = UserInfoSP.UserExistsCheckAtRegister;
            string errMsg = SqlManager.MySqlHelper.ExecNonSP(sql, paraArray, out RowsAffected);
            if (errMsg.Equals(def.SUCCESS))
            {
                // flag is true only when @Ret is exactly 1. Any other value, or a failed call,
                // leaves it false, so callers must check the returned status before trusting flag.
                flag = Common.GetInt(ret.Value) == 1 ? true : false;
            }
            return errMsg;
        }

        public string UserExists(string username, out bool flag)
        {
            // Action 1 asks the procedure about the user name alone; the email is passed as an
            // empty string.
            return UserExistsManage(1, username, "", out flag);
        }

        public string EmailExists(string email, out bool flag)
        {
            // Action 2 asks about the email alone; the user name is passed as an empty string.
            return UserExistsManage(2, "", email, out flag);
        }

        public string GetActivationCodeAgain(string email, out int activationCode)
        {
            activationCode = 0;
            SqlParameter ret = new SqlParameter("@Ret", SqlDbType.VarChar, 256);
            ret.Direction = ParameterDirection.Output;
            SqlParameter activationCodePara = new SqlParameter("@ActivationCode", SqlDbType.Int);
            activationCodePara.Direction = ParameterDirection.Output;
            SqlParameter[] paraArray = new SqlParameter[]{
                ret,
                activationCodePara,
                new SqlParameter("@Email",email)
            };
            int RowsAffected = 0;
            string sql = UserInfoSP.UserGetActivationCodeAgain;
            string errMsg = SqlManager.MySqlHelper.ExecNonSP(sql, paraArray, out RowsAffected);
            if (errMsg.Equals(def.SUCCESS))
            {
                errMsg = Common.GetString(ret.Value);
                if (errMsg.Equals(def.SUCCESS))
                {
                    activationCode = Common.GetInt(activationCodePara.Value);
                }
            }
            return errMsg;
        }

        public string UserLogin(string email, string password, string ip, out UserInfo user)
        {
            user = null; //用户为空
            SqlParameter ret = new SqlParameter("@Ret", SqlDbType.VarChar, 256);
            ret.Direction = ParameterDirection.Output;//参数方向
            SqlParameter[] paraArray = new SqlParameter[]{
                ret,
                new SqlParameter("@Email",email),
                new SqlParameter("@Password",password),
                new SqlParameter("@LastLoginIP",ip)
            };
            string sql = UserInfoSP.UserLogin;
            DataSet ds = null;
            // ExecDatasetSP is used here instead of ExecNonSP because the procedure returns the
            // user row as a result set as well as filling @Ret.
            string errMsg = SqlManager.MySqlHelper.ExecDatasetSP(sql, paraArray, out ds); //从存储过程中批量获取服务器数据
            if (errMsg.Equals(def.SUCCESS))
            {
                errMsg = Common.GetString(ret.Value);
                if (errMsg.Equals(def.SUCCESS))
                {
                    user = new UserInfo();
                    // When @Ret reports success, the first row of the first table is read without
                    // a row count check, so the procedure must return a user row whenever it
                    // reports success.
                    user.Load(ds.Tables[0].Rows[0]);
                }
            }
            return errMsg;
        }

        /// <summary>
        /// Registration follows the same pattern as ChangeEmail: the new activation code is copied
        /// out only after both statuses equal def.SUCCESS, otherwise it stays 0.
        /// </summary>
        public string UserRegister(string username, string email, string password, string recommender, out int activationCode)
        {
            activationCode = 0;
            SqlParameter ret = new SqlParameter("@Ret", SqlDbType.VarChar, 256);
            ret.Direction = ParameterDirection.Output;
            SqlParameter activationCodePara = new SqlParameter("@ActivationCode", SqlDbType.Int);
            activationCodePara.Direction = ParameterDirection.Output;
            SqlParameter[] paraArray = new SqlParameter[]{
                ret,
                activationCodePara,
                new SqlParameter("@UserName",username),
                new SqlParameter("@Email",email),
                new SqlParameter("@Password",password),
                new SqlParameter("@Recommender",recommender)
            };
            int RowsAffected = 0;
            string sql = UserInfoSP.UserRegister;
            string errMsg = SqlManager.MySqlHelper.ExecNonSP(sql, paraArray, out RowsAffected);
            if (errMsg.Equals(def.SUCCESS))
            {
                errMsg = Common.GetString(ret.Value);
                if (errMsg.Equals(def.SUCCESS))
                {
                    activationCode = Common.GetInt(activationCodePara.Value);
                }
            }
            return errMsg;
        }

        public string FindPassword(string email,out DateTime regTime) //找回密码
        {
            regTime = DateTime.MinValue;
            SqlParameter ret = new SqlParameter("@Ret", SqlDbType.VarChar, 256);
            ret.Direction = ParameterDirection.Output;
            SqlParameter regTimePara = new SqlParameter("@RegTime", SqlDbType.DateTime);
            regTimePara.Direction = ParameterDirection.Output;
            SqlParameter[] paraArray = new SqlParameter[]{
                ret,
                regTimePara,
                new SqlParameter("@Email",email)
            };
            int RowsAffected = 0;
            string sql = UserInfoSP.UserFindPassword;
            string errMsg = SqlManager.MySqlHelper.ExecNonSP(sql, paraArray, out RowsAffected);
            if (errMsg.Equals(def.SUCCESS))
            {
                errMsg = Common.GetString(ret.Value);
                if (errMsg.Equals(def.SUCCESS))
                {
                    regTime = Common.GetDateTime(regTimePara.Value);
                }
            }
            return errMsg;
        }

        public string GetUserRank(int userId, out UserInfo user)
        {
            user = null;
            DataSet ds = null;
            // The left join keeps the user row even when RankId has no match in UserRank, so a
            // user without a rank still loads.
            string sql = "select U.Email, U.NickName, U.RealName, U.Integral, R.RankName, R.Discount from UserInfo U left join UserRank R on U.RankId = R.RankId where U.UserId = " + userId;
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(sql, out ds);
            if (ret.Equals(def.SUCCESS))
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    user = new UserInfo();
                    user.Load(dr);
                    // MyUserRank is filled separately from the joined RankName and Discount
                    // columns; Discount is read as an int.
                    user.MyUserRank = new UserRank();
                    user.MyUserRank.RankName = Common.GetString(dr["RankName"]);
                    user.MyUserRank.Discount = Common.GetInt(dr["Discount"]);
                }
                else
                {
                    // If the query succeeds but no user matches, ret becomes the fixed not-found
                    // message and user stays null.
                    ret = "数据不存在或已被删除";
                }
            }
            return ret;
        }

        public string GetUserInfoById(int userId, out UserInfo user)
        {
            DataSet ds = null;
            user = null;
            // Two statements in one batch produce two result tables: Tables[0] holds the user row
            // and Tables[1] holds that user's interest relation rows.
            string sql = "select * from UserInfo where UserId = " + userId + ";select * from UserInterestRelation where UserId = " + userId + ";";
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(sql, out ds);
            if (ret.Equals(def.SUCCESS))
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    user = new UserInfo();
                    user.Load(ds.Tables[0].Rows[0]);
                    // The interest list is created whenever the user exists, so a user with no
                    // interests gets an empty list, not null.
                    user.InterestList = new List<UserInterest>(ds.Tables[1].Rows.Count);
                    foreach (DataRow dr in ds.Tables[1].Rows)
                    {
                        UserInterest interest = new UserInterest();
                        interest.Load(dr);
                        user.InterestList.Add(interest);
                    }
                }
                else
                {
                    ret = "数据不存在或已被删除";
                }
            }
            return ret;
        }

        public string UpdateIntegral(int userId, int integral)
        {
            SqlParameter[] paraArray = new SqlParameter[]{
                new SqlParameter("@UserId",userId),
                new SqlParameter("@Integral",integral)
            };
            int RowsAffected = 0;
            string sql = UserInfoSP.UserUpdateIntegral;
            return SqlManager.MySqlHelper.ExecNonSP(sql, paraArray, out RowsAffected);
        }
    }
}
