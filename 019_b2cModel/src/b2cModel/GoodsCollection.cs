using System.Data;
using SiteCommon;

namespace b2cModel
{
    /// <summary>
    /// 商品收藏
    /// </summary>
    public class GoodsCollection
    {
        #region 属性

        /// <summary>
        /// 收藏ID
        /// </summary>
        public int GCId { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        public int GoodsId { get; set; }

        /// <summary>
        /// 缺货标志(1:收藏时缺货)
        /// </summary>
        public int OOSFlag { get; set; }

        /// <summary>
        /// 收藏的商品
        /// </summary>
        public GoodsInfo MyGoodsInfo { get; set; }

        #endregion

        #region 方法

        /// <summary>
        /// 从数据行加载(数据行中没有的列不加载)
        /// </summary>
        /// <param name="dr">数据行</param>
        public void Load(DataRow dr)
        {
            if (dr.Table.Columns.Contains("GCId")) GCId = Common.GetInt(dr["GCId"]);
            if (dr.Table.Columns.Contains("UserId")) UserId = Common.GetInt(dr["UserId"]);
            if (dr.Table.Columns.Contains("GoodsId")) GoodsId = Common.GetInt(dr["GoodsId"]);
            if (dr.Table.Columns.Contains("OOSFlag")) OOSFlag = Common.GetInt(dr["OOSFlag"]);
        }

        #endregion
    }
}
