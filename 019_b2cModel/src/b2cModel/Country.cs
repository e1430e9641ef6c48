using System.Data;
using SiteCommon;

namespace b2cModel
{
    /// <summary>
    /// 国家
    /// </summary>
    public class Country
    {
        #region 属性

        /// <summary>
        /// 国家ID
        /// </summary>
        public int CountryId { get; set; }

        /// <summary>
        /// 国家名称
        /// </summary>
        public string CountryName { get; set; }

        #endregion

        #region 方法

        /// <summary>
        /// 从数据行加载(数据行中没有的列不加载)
        /// </summary>
        /// <param name="dr">数据行</param>
        public void Load(DataRow dr)
        {
            if (dr.Table.Columns.Contains("CountryId")) CountryId = Common.GetInt(dr["CountryId"]);
            if (dr.Table.Columns.Contains("CountryName")) CountryName = Common.GetString(dr["CountryName"]);
        }

        #endregion
    }
}
