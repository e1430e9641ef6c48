using System;
using System.Data;
using SiteCommon;

namespace b2cModel
{
    /// <summary>
    /// 订单商品
    /// </summary>
    public class OrderGoodsInfo
    {
        #region 属性

        /// <summary>
        /// 订单ID
        /// </summary>
        public int OrderId { get; set; }

        /// <summary>
        /// 订单编号
        /// </summary>
        public string OrderNo { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        public int GoodsId { get; set; }

        /// <summary>
        /// 赠送积分
        /// </summary>
        public int PresentIntegral { get; set; }

        /// <summary>
        /// 商品数量
        /// </summary>
        public int GoodsNumber { get; set; }

        /// <summary>
        /// 成交价
        /// </summary>
        public decimal GoodsPrice { get; set; }

        /// <summary>
        /// 市场价
        /// </summary>
        public decimal MarketPrice { get; set; }

        /// <summary>
        /// 本店价
        /// </summary>
        public decimal ShopPrice { get; set; }

        /// <summary>
        /// 促销价
        /// </summary>
        public decimal PromotePrice { get; set; }

        /// <summary>
        /// 会员折扣
        /// </summary>
        public int VipDiscount { get; set; }

        /// <summary>
        /// 优惠价
        /// </summary>
        public decimal FavourPrice { get; set; }

        /// <summary>
        /// 礼品标志(1:礼品)
        /// </summary>
        public int GiftFlag { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// 商品属性描述
        /// </summary>
        public string GoodsAttrDes { get; set; }

        /// <summary>
        /// 商品标识
        /// </summary>
        public string GoodsIdentity { get; set; }

        /// <summary>
        /// 下单时间
        /// </summary>
        public DateTime OrderTime { get; set; }

        /// <summary>
        /// 商品信息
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
            if (dr.Table.Columns.Contains("OrderId")) OrderId = Common.GetInt(dr["OrderId"]);
            if (dr.Table.Columns.Contains("OrderNo")) OrderNo = Common.GetString(dr["OrderNo"]);
            if (dr.Table.Columns.Contains("UserId")) UserId = Common.GetInt(dr["UserId"]);
            if (dr.Table.Columns.Contains("GoodsId")) GoodsId = Common.GetInt(dr["GoodsId"]);
            if (dr.Table.Columns.Contains("PresentIntegral")) PresentIntegral = Common.GetInt(dr["PresentIntegral"]);
            if (dr.Table.Columns.Contains("GoodsNumber")) GoodsNumber = Common.GetInt(dr["GoodsNumber"]);
            if (dr.Table.Columns.Contains("GoodsPrice")) GoodsPrice = Common.GetDecimal(dr["GoodsPrice"]);
            if (dr.Table.Columns.Contains("MarketPrice")) MarketPrice = Common.GetDecimal(dr["MarketPrice"]);
            if (dr.Table.Columns.Contains("ShopPrice")) ShopPrice = Common.GetDecimal(dr["ShopPrice"]);
            if (dr.Table.Columns.Contains("PromotePrice")) PromotePrice = Common.GetDecimal(dr["PromotePrice"]);
            if (dr.Table.Columns.Contains("VipDiscount")) VipDiscount = Common.GetInt(dr["VipDiscount"]);
            if (dr.Table.Columns.Contains("FavourPrice")) FavourPrice = Common.GetDecimal(dr["FavourPrice"]);
            if (dr.Table.Columns.Contains("GiftFlag")) GiftFlag = Common.GetInt(dr["GiftFlag"]);
            if (dr.Table.Columns.Contains("Amount")) Amount = Common.GetDecimal(dr["Amount"]);
            if (dr.Table.Columns.Contains("GoodsAttrDes")) GoodsAttrDes = Common.GetString(dr["GoodsAttrDes"]);
            if (dr.Table.Columns.Contains("GoodsIdentity")) GoodsIdentity = Common.GetString(dr["GoodsIdentity"]);
            if (dr.Table.Columns.Contains("OrderTime")) OrderTime = Common.GetDateTime(dr["OrderTime"]);
        }

        #endregion
    }
}
