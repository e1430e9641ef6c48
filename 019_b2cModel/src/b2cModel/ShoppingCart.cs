using System;

namespace b2cModel
{
    /// <summary>
    /// 购物车商品
    /// </summary>
    [Serializable]
    public class ShoppingCart
    {
        #region 属性

        /// <summary>
        /// 商品标识
        /// </summary>
        public string GoodsIdentity { get; set; }

        /// <summary>
        /// 是否礼品
        /// </summary>
        public bool GiftFlag { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public int Numeric { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        public int GoodsId { get; set; }

        /// <summary>
        /// 商品属性描述
        /// </summary>
        public string GoodsAttrDes { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string GoodsName { get; set; }

        /// <summary>
        /// 商品名称扩展
        /// </summary>
        public string GoodsNameExt { get; set; }

        /// <summary>
        /// 商品编号
        /// </summary>
        public string GoodsNo { get; set; }

        /// <summary>
        /// 赠送积分
        /// </summary>
        public int PresentIntegral { get; set; }

        /// <summary>
        /// 赠送积分合计
        /// </summary>
        public int PresentIntegralTotal { get; set; }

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
        /// 会员折扣(百分比)
        /// </summary>
        public int VipDiscount { get; set; }

        /// <summary>
        /// 优惠价
        /// </summary>
        public decimal FavourPrice { get; set; }

        /// <summary>
        /// 赠送礼品数量
        /// </summary>
        public int PresentGiftNumeric { get; set; }

        /// <summary>
        /// 成交价
        /// </summary>
        public decimal GoodsPrice { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        public decimal Amount { get; set; }

        #endregion
    }
}
