using System.Data;
using SiteCommon;

namespace b2cModel
{
    /// <summary>
    /// 商品属性关系(视图GoodsAttrRelationV)
    /// </summary>
    public class GoodsAttrRelationV
    {
        #region 属性

        /// <summary>
        /// 商品ID
        /// </summary>
        public int GoodsId { get; set; }

        /// <summary>
        /// 属性ID
        /// </summary>
        public int AttrId { get; set; }

        /// <summary>
        /// 属性名称
        /// </summary>
        public string AttrName { get; set; }

        /// <summary>
        /// 属性值ID
        /// </summary>
        public int AttrValueId { get; set; }

        /// <summary>
        /// 属性值
        /// </summary>
        public string AttrValue { get; set; }

        #endregion

        #region 方法

        /// <summary>
        /// 从数据行加载(数据行中没有的列不加载)
        /// </summary>
        /// <param name="dr">数据行</param>
        public void Load(DataRow dr)
        {
            if (dr.Table.Columns.Contains("GoodsId")) GoodsId = Common.GetInt(dr["GoodsId"]);
            if (dr.Table.Columns.Contains("AttrId")) AttrId = Common.GetInt(dr["AttrId"]);
            if (dr.Table.Columns.Contains("AttrName")) AttrName = Common.GetString(dr["AttrName"]);
            if (dr.Table.Columns.Contains("AttrValueId")) AttrValueId = Common.GetInt(dr["AttrValueId"]);
            if (dr.Table.Columns.Contains("AttrValue")) AttrValue = Common.GetString(dr["AttrValue"]);
        }

        #endregion
    }
}
