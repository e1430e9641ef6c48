using System.Data;
using SiteCommon;

namespace b2cModel
{
    /// <summary>
    /// 地区
    /// </summary>
    public class Region
    {
        #region 属性

        /// <summary>
        /// 地区ID
        /// </summary>
        public int RegionId { get; set; }

        /// <summary>
        /// 城市ID
        /// </summary>
        public int CityId { get; set; }

        /// <summary>
        /// 地区名称
        /// </summary>
        public string RegionName { get; set; }

        #endregion

        #region 方法

        /// <summary>
        /// 从数据行加载(数据行中没有的列不加载)
        /// </summary>
        /// <param name="dr">数据行</param>
        public void Load(DataRow dr)
        {
            if (dr.Table.Columns.Contains("RegionId")) RegionId = Common.GetInt(dr["RegionId"]);
            if (dr.Table.Columns.Contains("CityId")) CityId = Common.GetInt(dr["CityId"]);
            if (dr.Table.Columns.Contains("RegionName")) RegionName = Common.GetString(dr["RegionName"]);
        }

        #endregion
    }
}
