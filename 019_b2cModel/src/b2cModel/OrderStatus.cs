using System.Data;
using SiteCommon;

namespace b2cModel
{
    /// <summary>
    /// 订单状态
    /// </summary>
    public class OrderStatus
    {
        #region 属性

        /// <summary>
        /// 状态名称
        /// </summary>
        public string StatusName { get; set; }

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
            if (dr.Table.Columns.Contains("StatusName")) StatusName = Common.GetString(dr["StatusName"]);
            if (dr.Table.Columns.Contains("Des")) Des = Common.GetString(dr["Des"]);
        }

        #endregion
    }
}
