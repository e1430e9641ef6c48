using System.Data;
using SiteCommon;

namespace b2cModel
{
    /// <summary>
    /// 用户收货地址
    /// </summary>
    public class UserReceivingAddress
    {
        #region 属性

        /// <summary>
        /// 收货地址ID
        /// </summary>
        public int ReceivingAddressId { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// 收货人
        /// </summary>
        public string FullName { get; set; }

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
        /// 地址
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// 邮编
        /// </summary>
        public string PostalCode { get; set; }

        /// <summary>
        /// 固定电话
        /// </summary>
        public string Tel { get; set; }

        /// <summary>
        /// 移动电话
        /// </summary>
        public string MobilePhone { get; set; }

        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email { get; set; }

        #endregion

        #region 方法

        /// <summary>
        /// 从数据行加载(数据行中没有的列不加载)
        /// </summary>
        /// <param name="dr">数据行</param>
        public void Load(DataRow dr)
        {
            if (dr.Table.Columns.Contains("ReceivingAddressId")) ReceivingAddressId = Common.GetInt(dr["ReceivingAddressId"]);
            if (dr.Table.Columns.Contains("UserId")) UserId = Common.GetInt(dr["UserId"]);
            if (dr.Table.Columns.Contains("FullName")) FullName = Common.GetString(dr["FullName"]);
            if (dr.Table.Columns.Contains("CountryId")) CountryId = Common.GetInt(dr["CountryId"]);
            if (dr.Table.Columns.Contains("ProvinceId")) ProvinceId = Common.GetInt(dr["ProvinceId"]);
            if (dr.Table.Columns.Contains("CityId")) CityId = Common.GetInt(dr["CityId"]);
            if (dr.Table.Columns.Contains("RegionId")) RegionId = Common.GetInt(dr["RegionId"]);
            if (dr.Table.Columns.Contains("Address")) Address = Common.GetString(dr["Address"]);
            if (dr.Table.Columns.Contains("PostalCode")) PostalCode = Common.GetString(dr["PostalCode"]);
            if (dr.Table.Columns.Contains("Tel")) Tel = Common.GetString(dr["Tel"]);
            if (dr.Table.Columns.Contains("MobilePhone")) MobilePhone = Common.GetString(dr["MobilePhone"]);
            if (dr.Table.Columns.Contains("Email")) Email = Common.GetString(dr["Email"]);
        }

        #endregion
    }
}
