using System.Data;
using SiteCommon;

namespace b2cModel
{
    /// <summary>
    /// 城市
    /// </summary>
    public class City
    {
        #region 属性

        /// <summary>
        /// 城市ID
        /// </summary>
        public int CityId { get; set; }

        /// <summary>
        /// 省份ID
        /// </summary>
        public int ProvinceId { get; set; }

        /// <summary>
        /// 城市名称
        /// </summary>
        public string CityName { get; set; }

        #endregion

        #region 方法

        /// <summary>
        /// 从数据行加载(数据行中没有的列不加载)
        /// </summary>
        /// <param name="dr">数据行</param>
        public void Load(DataRow dr)
        {
            if (dr.Table.Columns.Contains("CityId")) CityId = Common.GetInt(dr["CityId"]);
            if (dr.Table.Columns.Contains("ProvinceId")) ProvinceId = Common.GetInt(dr["ProvinceId"]);
            if (dr.Table.Columns.Contains("CityName")) CityName = Common.GetString(dr["CityName"]);
        }

        #endregion
    }
}
