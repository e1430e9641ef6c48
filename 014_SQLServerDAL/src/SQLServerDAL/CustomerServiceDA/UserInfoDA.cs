/*
 * Looks up a customer in the V_Customer view by landline, by mobile number or by a condition the
 * caller builds. The two phone lookups share one shape: they build a top-1 SELECT, run it through
 * MySqlHelper.ExecDatasetSql, and copy six columns into a new V_CUSTOMER only when the status is
 * "000000" and a row came back. They return "100001" when the query succeeds but finds nothing.
 * Otherwise they pass the helper's status through and leave user null.
 */
using System.Linq;
using System.Text;
using System.Data;
using Model;
using static SQLServerDAL.SqlManager;
using SiteCommon;
using System.Configuration;

namespace SQLServerDAL.CustomerServiceDA
{
    using V_CUSTOMER = Model.V_CUSTOMER;
    /// <summary>
    /// 用户管理
    /// </summary>
    public class UserInfoDA
    {
        #region 根据联系电话获取用户信息
        /// <summary>
        /// 根据联系电话获取用户信息
        /// </summary>
        public string GetUserByTel(out V_CUSTOMER user, string tel)
        {
            user = null;
            tel = Common.SqlReplace(tel);
            // Dashes are stripped from DH before comparing, and the number is tried both as given
            // and with the QuHao app setting in front. For example, DH "010-12345678" becomes
            // "01012345678", which matches tel "12345678" when QuHao is "010". The QuHao setting
            // must exist, since ToString is called on it.
            string selectSql = "select top 1 DM, GKMC, EMAIL, DH, SJ, DZ from V_Customer where REPLACE(DH,'-','') = '" + tel + "' or REPLACE(DH,'-','')='"+ConfigurationSettings.AppSettings["QuHao"].ToString()+tel+"'";
            DataSet dataSet = null;
            string result = MySqlHelper.ExecDatasetSql(selectSql, out dataSet);
            if (result == "000000")
            {
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow dataRow = dataSet.Tables[0].Rows[0];
                    user = new V_CUSTOMER();

                    user.DM = Common.GetString(dataRow["DM"]);
                    user.GKMC = Common.GetString(dataRow["GKMC"]);
                    user.EMAIL = Common.GetString(dataRow["Email"]);
                    user.DH = Common.GetString(dataRow["DH"]);
                    user.SJ = Common.GetString(dataRow["SJ"]);
                    user.DZ = Common.GetString(dataRow["DZ"]);                    
                }
                else
                {
                    return "100001";
                }
            }
            return result;
        }
        #endregion

        #region 根据手机号获取用户信息
        /// <summary>
        /// 根据手机号获取用户信息
        /// </summary>
        public string GetUserByMobilePhone(out V_CUSTOMER user, string mobilePhone)
        {
            user = null;
            mobilePhone = Common.SqlReplace(mobilePhone);
            // Unlike GetUserByTel, SJ is compared exactly, with no dash stripping and no prefix.
            string selectSql = "select top 1 DM, GKMC, EMAIL, DH, SJ, DZ from V_Customer where SJ = '" + mobilePhone + "'";
            DataSet dataSet = null;
            string result = MySqlHelper.ExecDatasetSql(selectSql, out dataSet);
            if (result == "000000")
            {
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow dataRow = dataSet.Tables[0].Rows[0];
                    user = new V_CUSTOMER();

                    user.DM = Common.GetString(dataRow["DM"]);
                    user.GKMC = Common.GetString(dataRow["GKMC"]);
                    user.EMAIL = Common.GetString(dataRow["Email"]);
                    user.DH = Common.GetString(dataRow["DH"]);
                    user.SJ = Common.GetString(dataRow["SJ"]);
                    user.DZ = Common.GetString(dataRow["DZ"]);
                }
                else
                {
                    return "100001";
                }
            }
            return result; ;
        }
        #endregion

        #region 根据邮箱获取用户编号
        /// <summary>
        /// 根据邮箱获取用户编号
        /// </summary>
        public string GetUserNameByEmail(string where)
        {
            string userName = "";
            // The where text is appended as given, so the caller supplies the whole condition. The
            // status from ExecScalarSql is not checked, and a null result comes back as "".
            string selectSql = "select top 1 DM from V_Customer where " + where;
            MySqlHelper.ExecScalarSql(selectSql, out userName);
            return userName == null ? "" : userName;
        }
        #endregion
    }
}
