using System;
using System.Data;
using SiteCommon;

namespace b2cModel
{
    /// <summary>
    /// 商品信息
    /// </summary>
    public class GoodsInfo
    {
        #region 属性

        /// <summary>
        /// 商品ID
        /// </summary>
        public int GoodsId { get; set; }

        /// <summary>
        /// 商品编号
        /// </summary>
        public string GoodsNo { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string GoodsName { get; set; }

        /// <summary>
        /// 商品名称扩展
        /// </summary>
        public string GoodsNameExt { get; set; }

        /// <summary>
        /// 商品类型ID
        /// </summary>
        public int TypeId { get; set; }

        /// <summary>
        /// 本店价
        /// </summary>
        public decimal ShopPrice { get; set; }

        /// <summary>
        /// 市场价
        /// </summary>
        public decimal MarketPrice { get; set; }

        /// <summary>
        /// 促销价
        /// </summary>
        public decimal PromotePrice { get; set; }

        /// <summary>
        /// 促销标志(1:促销)
        /// </summary>
        public int PromoteFlag { get; set; }

        /// <summary>
        /// 促销开始日期
        /// </summary>
        public DateTime PromoteStartDate { get; set; }

        /// <summary>
        /// 促销结束日期
        /// </summary>
        public DateTime PromoteEndDate { get; set; }

        /// <summary>
        /// 会员折扣标志(1:享受会员折扣)
        /// </summary>
        public int VipDiscountFlag { get; set; }

        /// <summary>
        /// 赠送积分
        /// </summary>
        public int PresentIntegral { get; set; }

        /// <summary>
        /// 图片1
        /// </summary>
        public string Picture1 { get; set; }

        /// <summary>
        /// 图片2
        /// </summary>
        public string Picture2 { get; set; }

        /// <summary>
        /// 图片3
        /// </summary>
        public string Picture3 { get; set; }

        /// <summary>
        /// 原图
        /// </summary>
        public string OriginalPicture { get; set; }

        /// <summary>
        /// 评论次数
        /// </summary>
        public int CommentCount { get; set; }

        #endregion

        #region 方法

        /// <summary>
        /// 从数据行加载(数据行中没有的列不加载)
        /// </summary>
        /// <param name="dr">数据行</param>
        public void Load(DataRow dr)
        {
            if (dr.Table.Columns.Contains("GoodsId")) GoodsId = Common.GetInt(dr["GoodsId"]);
            if (dr.Table.Columns.Contains("GoodsNo")) GoodsNo = Common.GetString(dr["GoodsNo"]);
            if (dr.Table.Columns.Contains("GoodsName")) GoodsName = Common.GetString(dr["GoodsName"]);
            if (dr.Table.Columns.Contains("GoodsNameExt")) GoodsNameExt = Common.GetString(dr["GoodsNameExt"]);
            if (dr.Table.Columns.Contains("TypeId")) TypeId = Common.GetInt(dr["TypeId"]);
            if (dr.Table.Columns.Contains("ShopPrice")) ShopPrice = Common.GetDecimal(dr["ShopPrice"]);
            if (dr.Table.Columns.Contains("MarketPrice")) MarketPrice = Common.GetDecimal(dr["MarketPrice"]);
            if (dr.Table.Columns.Contains("PromotePrice")) PromotePrice = Common.GetDecimal(dr["PromotePrice"]);
            if (dr.Table.Columns.Contains("PromoteFlag")) PromoteFlag = Common.GetInt(dr["PromoteFlag"]);
            if (dr.Table.Columns.Contains("PromoteStartDate")) PromoteStartDate = Common.GetDateTime(dr["PromoteStartDate"]);
            if (dr.Table.Columns.Contains("PromoteEndDate")) PromoteEndDate = Common.GetDateTime(dr["PromoteEndDate"]);
            if (dr.Table.Columns.Contains("VipDiscountFlag")) VipDiscountFlag = Common.GetInt(dr["VipDiscountFlag"]);
            if (dr.Table.Columns.Contains("PresentIntegral")) PresentIntegral = Common.GetInt(dr["PresentIntegral"]);
            if (dr.Table.Columns.Contains("Picture1")) Picture1 = Common.GetString(dr["Picture1"]);
            if (dr.Table.Columns.Contains("Picture2")) Picture2 = Common.GetString(dr["Picture2"]);
            if (dr.Table.Columns.Contains("Picture3")) Picture3 = Common.GetString(dr["Picture3"]);
            if (dr.Table.Columns.Contains("OriginalPicture")) OriginalPicture = Common.GetString(dr["OriginalPicture"]);
            if (dr.Table.Columns.Contains("CommentCount")) CommentCount = Common.GetInt(dr["CommentCount"]);
        }

        #endregion
    }
}
