using System.Data;
using SiteCommon;

namespace b2cModel
{
    /// <summary>
    /// 支付方式
    /// </summary>
    public class OrderPayment
    {
        #region 属性

        /// <summary>
        /// 支付方式ID
        /// </summary>
        public int PaymentId { get; set; }

        /// <summary>
        /// 支付方式名称
        /// </summary>
        public string PaymentName { get; set; }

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
            if (dr.Table.Columns.Contains("PaymentId")) PaymentId = Common.GetInt(dr["PaymentId"]);
            if (dr.Table.Columns.Contains("PaymentName")) PaymentName = Common.GetString(dr["PaymentName"]);
            if (dr.Table.Columns.Contains("Des")) Des = Common.GetString(dr["Des"]);
        }

        #endregion
    }
}
