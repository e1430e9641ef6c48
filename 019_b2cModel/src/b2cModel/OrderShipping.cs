using System.Data;
using SiteCommon;

namespace b2cModel
{
    /// <summary>
    /// 配送方式
    /// </summary>
    public class OrderShipping
    {
        #region 属性

        /// <summary>
        /// 配送方式ID
        /// </summary>
        public int ShippingId { get; set; }

        /// <summary>
        /// 配送方式名称
        /// </summary>
        public string ShippingName { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Des { get; set; }

        #endregion

        #region 方法

        /// <summary>
        /// 从数据行加载(数据行中没有的列不加载)
        /// </summary>
        /// <param name="dr">数据行</param>
        public void Load(DataRow dr)
        {
            if (dr.Table.Columns.Contains("ShippingId")) ShippingId = Common.GetInt(dr["ShippingId"]);
            if (dr.Table.Columns.Contains("ShippingName")) ShippingName = Common.GetString(dr["ShippingName"]);
            if (dr.Table.Columns.Contains("Des")) Des = Common.GetString(dr["Des"]);
        }

        #endregion
    }
}
