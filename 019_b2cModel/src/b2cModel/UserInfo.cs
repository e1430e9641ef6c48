using System;
using System.Collections.Generic;
using System.Data;
using SiteCommon;

namespace b2cModel
{
    /// <summary>
    /// 用户信息
    /// </summary>
    public class UserInfo
    {
        #region 属性

        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// 昵称
        /// </summary>
        public string NickName { get; set; }

        /// <summary>
        /// 真实姓名
        /// </summary>
        public string RealName { get; set; }

        /// <summary>
        /// 身份证
        /// </summary>
        public string IdentityCard { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public string Sex { get; set; }

        /// <summary>
        /// 生日
        /// </summary>
        public DateTime Birthday { get; set; } = new DateTime(1900, 1, 1);

        /// <summary>
        /// 国家ID
        /// </summary>
        public int CountryId { get; set; }

        /// <summary>
        /// 省份ID
        /// </summary>
        public int ProvinceId { get; set; }

        /// <summary>
        /// 城市ID
        /// </summary>
        public int CityId { get; set; }

        /// <summary>
        /// 地区ID
        /// </summary>
        public int RegionId { get; set; }

        /// <summary>
        /// 邮编
        /// </summary>
        public string PostalCode { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// MSN
        /// </summary>
        public string Msn { get; set; }

        /// <summary>
        /// QQ
        /// </summary>
        public string QQ { get; set; }

        /// <summary>
        /// 移动电话
        /// </summary>
        public string MobilePhone { get; set; }

        /// <summary>
        /// 固定电话
        /// </summary>
        public string Tel { get; set; }

        /// <summary>
        /// 兴趣ID列表(逗号分隔)
        /// </summary>
        public string InterestIdList { get; set; }

        /// <summary>
        /// 收入ID
        /// </summary>
        public int IncomeId { get; set; }

        /// <summary>
        /// 职业ID
        /// </summary>
        public int VocationId { get; set; }

        /// <summary>
        /// 个人简介
        /// </summary>
        public string Intro { get; set; }

        /// <summary>
        /// 积分
        /// </summary>
        public int Integral { get; set; }

        /// <summary>
        /// 会员等级
        /// </summary>
        public UserRank MyUserRank { get; set; }

        /// <summary>
        /// 兴趣列表
        /// </summary>
        public List<UserInterest> InterestList { get; set; }

        #endregion

        #region 方法

        /// <summary>
        /// 从数据行加载(数据行中没有的列不加载)
        /// </summary>
        /// <param name="dr">数据行</param>
        public void Load(DataRow dr)
        {
            if (dr.Table.Columns.Contains("UserId")) UserId = Common.GetInt(dr["UserId"]);
            if (dr.Table.Columns.Contains("UserName")) UserName = Common.GetString(dr["UserName"]);
            if (dr.Table.Columns.Contains("Email")) Email = Common.GetString(dr["Email"]);
            if (dr.Table.Columns.Contains("NickName")) NickName = Common.GetString(dr["NickName"]);
            if (dr.Table.Columns.Contains("RealName")) RealName = Common.GetString(dr["RealName"]);
            if (dr.Table.Columns.Contains("IdentityCard")) IdentityCard = Common.GetString(dr["IdentityCard"]);
            if (dr.Table.Columns.Contains("Sex")) Sex = Common.GetString(dr["Sex"]);
            if (dr.Table.Columns.Contains("Birthday")) Birthday = Common.GetDateTime(dr["Birthday"]);
            if (dr.Table.Columns.Contains("CountryId")) CountryId = Common.GetInt(dr["CountryId"]);
            if (dr.Table.Columns.Contains("ProvinceId")) ProvinceId = Common.GetInt(dr["ProvinceId"]);
            if (dr.Table.Columns.Contains("CityId")) CityId = Common.GetInt(dr["CityId"]);
            if (dr.Table.Columns.Contains("RegionId")) RegionId = Common.GetInt(dr["RegionId"]);
            if (dr.Table.Columns.Contains("PostalCode")) PostalCode = Common.GetString(dr["PostalCode"]);
            if (dr.Table.Columns.Contains("Address")) Address = Common.GetString(dr["Address"]);
            if (dr.Table.Columns.Contains("Msn")) Msn = Common.GetString(dr["Msn"]);
            if (dr.Table.Columns.Contains("QQ")) QQ = Common.GetString(dr["QQ"]);
            if (dr.Table.Columns.Contains("MobilePhone")) MobilePhone = Common.GetString(dr["MobilePhone"]);
            if (dr.Table.Columns.Contains("Tel")) Tel = Common.GetString(dr["Tel"]);
            if (dr.Table.Columns.Contains("IncomeId")) IncomeId = Common.GetInt(dr["IncomeId"]);
            if (dr.Table.Columns.Contains("VocationId")) VocationId = Common.GetInt(dr["VocationId"]);
            if (dr.Table.Columns.Contains("Intro")) Intro = Common.GetString(dr["Intro"]);
            if (dr.Table.Columns.Contains("Integral")) Integral = Common.GetInt(dr["Integral"]);
        }

        #endregion
    }
}
