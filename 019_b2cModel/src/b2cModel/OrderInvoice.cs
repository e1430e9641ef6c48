using System.Data;
using SiteCommon;

namespace b2cModel
{
    /// <summary>
    /// 订单发票
    /// </summary>
    public class OrderInvoice
    {
        #region 属性

        /// <summary>
        /// 发票抬头
        /// </summary>
        public string InvoiceName { get; set; }

        /// <summary>
        /// 发票内容(商品类型ID)
        /// </summary>
        public int GoodsTypeId { get; set; }

        /// <summary>
        /// 商品类型
        /// </summary>
        public GoodsType MyGoodsType { get; set; }

        #endregion

        #region 方法

        /// <summary>
        /// 从数据行加载(数据行中没有的列不加载)
        /// </summary>
        /// <param name="dr">数据行</param>
        public void Load(DataRow dr)
        {
            if (dr.Table.Columns.Contains("InvoiceName")) InvoiceName = Common.GetString(dr["InvoiceName"]);
            if (dr.Table.Columns.Contains("GoodsTypeId")) GoodsTypeId = Common.GetInt(dr["GoodsTypeId"]);
        }

        #endregion
    }
}
