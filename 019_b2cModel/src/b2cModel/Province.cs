using System.Data;
using SiteCommon;

namespace b2cModel
{
    /// <summary>
    /// 省份
    /// </summary>
    public class Province
    {
        #region 属性

        /// <summary>
        /// 省份ID
        /// </summary>
        public int ProvinceId { get; set; }

        /// <summary>
        /// 国家ID
        /// </summary>
        public int CountryId { get; set; }

        /// <summary>
        /// 省份名称
        /// </summary>
        public string ProvinceName { get; set; }

        #endregion

        #region 方法

        /// <summary>
        /// 从数据行加载(数据行中没有的列不加载)
        /// </summary>
        /// <param name="dr">数据行</param>
        public void Load(DataRow dr)
        {
            if (dr.Table.Columns.Contains("ProvinceId")) ProvinceId = Common.GetInt(dr["ProvinceId"]);
            if (dr.Table.Columns.Contains("CountryId")) CountryId = Common.GetInt(dr["CountryId"]);
            if (dr.Table.Columns.Contains("ProvinceName")) ProvinceName = Common.GetString(dr["ProvinceName"]);
        }

        #endregion
    }
}
