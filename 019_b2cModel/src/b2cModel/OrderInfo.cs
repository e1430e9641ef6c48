using System;
using System.Collections.Generic;
using System.Data;
using SiteCommon;

namespace b2cModel
{
    /// <summary>
    /// 订单信息
    /// </summary>
    public class OrderInfo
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
        /// 收货人
        /// </summary>
        public string ReceiverName { get; set; }

        /// <summary>
        /// 国家ID
        /// </summary>
        public int CountryId { get; set; }

        /// <summary>
        /// 省份ID
        /// </summary>
        public int ProvinceId { get; set; }

        /// <summary>
        /// 城市ID
        /// </summary>
        public int CityId { get; set; }

        /// <summary>
        /// 地区ID
        /// </summary>
        public int RegionId { get; set; }

        /// <summary>
        /// 收货地址
        /// </summary>
        public string ReceiverAddress { get; set; }

        /// <summary>
        /// 邮编
        /// </summary>
        public string ReceiverPostalCode { get; set; }

        /// <summary>
        /// 固定电话
        /// </summary>
        public string ReceiverTel { get; set; }

        /// <summary>
        /// 移动电话
        /// </summary>
        public string ReceiverMobile { get; set; }

        /// <summary>
        /// 配送方式ID
        /// </summary>
        public int ShippingId { get; set; }

        /// <summary>
        /// 支付方式ID
        /// </summary>
        public int PaymentId { get; set; }

        /// <summary>
        /// 送货时间ID
        /// </summary>
        public int ArriveTimeId { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        public int OrderStatus { get; set; }

        /// <summary>
        /// 订单备注
        /// </summary>
        public string Des { get; set; }

        /// <summary>
        /// 商品数量
        /// </summary>
        public int GoodsNumber { get; set; }

        /// <summary>
        /// 商品金额
        /// </summary>
        public decimal GoodsAmount { get; set; }

        /// <summary>
        /// 实付金额
        /// </summary>
        public decimal FactAmount { get; set; }

        /// <summary>
        /// 赠送积分
        /// </summary>
        public int PresentIntegral { get; set; }

        /// <summary>
        /// 满额赠送金额
        /// </summary>
        public decimal PresentAmount { get; set; }

        /// <summary>
        /// 下单时间
        /// </summary>
        public DateTime OrderTime { get; set; }

        /// <summary>
        /// 支付时间
        /// </summary>
        public DateTime PayTime { get; set; }

        /// <summary>
        /// 发票
        /// </summary>
        public OrderInvoice MyOrderInvoice { get; set; }

        /// <summary>
        /// 订单商品列表
        /// </summary>
        public List<OrderGoodsInfo> MyOrderGoodsList { get; set; }

        /// <summary>
        /// 支付方式
        /// </summary>
        public OrderPayment MyOrderPayment { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        public OrderStatus MyOrderStatus { get; set; }

        /// <summary>
        /// 配送方式
        /// </summary>
        public OrderShipping MyOrderShipping { get; set; }

        /// <summary>
        /// 送货时间
        /// </summary>
        public OrderArriveTime MyOrderArriveTime { get; set; }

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
            if (dr.Table.Columns.Contains("ReceiverName")) ReceiverName = Common.GetString(dr["ReceiverName"]);
            if (dr.Table.Columns.Contains("CountryId")) CountryId = Common.GetInt(dr["CountryId"]);
            if (dr.Table.Columns.Contains("ProvinceId")) ProvinceId = Common.GetInt(dr["ProvinceId"]);
            if (dr.Table.Columns.Contains("CityId")) CityId = Common.GetInt(dr["CityId"]);
            if (dr.Table.Columns.Contains("RegionId")) RegionId = Common.GetInt(dr["RegionId"]);
            if (dr.Table.Columns.Contains("ReceiverAddress")) ReceiverAddress = Common.GetString(dr["ReceiverAddress"]);
            if (dr.Table.Columns.Contains("ReceiverPostalCode")) ReceiverPostalCode = Common.GetString(dr["ReceiverPostalCode"]);
            if (dr.Table.Columns.Contains("ReceiverTel")) ReceiverTel = Common.GetString(dr["ReceiverTel"]);
            if (dr.Table.Columns.Contains("ReceiverMobile")) ReceiverMobile = Common.GetString(dr["ReceiverMobile"]);
            if (dr.Table.Columns.Contains("ShippingId")) ShippingId = Common.GetInt(dr["ShippingId"]);
            if (dr.Table.Columns.Contains("PaymentId")) PaymentId = Common.GetInt(dr["PaymentId"]);
            if (dr.Table.Columns.Contains("ArriveTimeId")) ArriveTimeId = Common.GetInt(dr["ArriveTimeId"]);
            if (dr.Table.Columns.Contains("OrderStatus")) OrderStatus = Common.GetInt(dr["OrderStatus"]);
            if (dr.Table.Columns.Contains("Des")) Des = Common.GetString(dr["Des"]);
            if (dr.Table.Columns.Contains("GoodsNumber")) GoodsNumber = Common.GetInt(dr["GoodsNumber"]);
            if (dr.Table.Columns.Contains("GoodsAmount")) GoodsAmount = Common.GetDecimal(dr["GoodsAmount"]);
            if (dr.Table.Columns.Contains("FactAmount")) FactAmount = Common.GetDecimal(dr["FactAmount"]);
            if (dr.Table.Columns.Contains("PresentIntegral")) PresentIntegral = Common.GetInt(dr["PresentIntegral"]);
            if (dr.Table.Columns.Contains("PresentAmount")) PresentAmount = Common.GetDecimal(dr["PresentAmount"]);
            if (dr.Table.Columns.Contains("OrderTime")) OrderTime = Common.GetDateTime(dr["OrderTime"]);
            if (dr.Table.Columns.Contains("PayTime")) PayTime = Common.GetDateTime(dr["PayTime"]);
        }

        #endregion
    }
}
