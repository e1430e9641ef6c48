/*
 * Order operations for the signed-in shopper. The user id is read once from UserLoginBL.Instance
 * when the object is built, and it is passed to most data-access calls, so queries, cancellation,
 * payment and lookups are scoped to that user. GetOrderById also attaches the order's goods
 * through OrderGoodsInfoBL. InsertOrder validates a complete order, takes a number from
 * SetCounterBL counter 1 and stores the order. Errors come back as message strings, and
 * def.SUCCESS means success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using b2cModel;
using SiteCommon;
using b2cCommon;

namespace b2cWebBLL
{
    /// <summary>
    /// 订单业务类
    /// </summary>
    public class OrderInfoBL
    {
        /// <summary>
        /// Fixed at construction; if the login changes afterwards, this instance keeps using the
        /// old id.
        /// </summary>
        private int _userId;
        private b2cWebDAL.OrderInfoDA _mOrderDA = new b2cWebDAL.OrderInfoDA();

        public OrderInfoBL()
        {
            _userId = UserLoginBL.Instance.UserId;
        }

        /// <summary>
        /// 获取用户订单统计
        /// </summary>
        /// <param name="orderNumeric">用户订单数</param>
        /// <param name="amounts">用户订单金额</param>
        public void GetUserOrderStatInfo(out int orderNumeric, out decimal amounts)
        {
            _mOrderDA.GetUserOrderStatInfo(_userId, out orderNumeric, out amounts);
        }

        /// <summary>
        /// 获取用户订单列表
        /// </summary>
        /// <param name="orderList"></param>
        /// <returns></returns>
        public string GetUserOrderList(out List<OrderInfo> orderList)
        {
            return _mOrderDA.GetUserOrderList(_userId, out orderList);
        }

        /// <summary>
        /// 获取用户订单列表（分页）
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderNo"></param>
        /// <param name="statusId"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="recordCount"></param>
        /// <param name="orderList"></param>
        /// <returns></returns>
        public string GetPagingUserOrderList(int pageIndex, int pageSize, string orderNo, int statusId, DateTime beginTime, DateTime endTime, out int recordCount, out List<OrderInfo> orderList)
        {
            // The out values are set first, so the early return below leaves them as 0 and null.
            recordCount = 0;
            orderList = null;

            // DateTime.MinValue marks a bound that was not set, so the range is checked only when
            // both ends are given; an open-ended range goes to the data layer as it is.
            if (beginTime != DateTime.MinValue && endTime != DateTime.MinValue)
            {
                // Equal bounds pass; only a start later than the end is rejected.
                if (beginTime > endTime)
                {
                    return "订单开始时间不能大于订单结束时间";
                }
            }

            return _mOrderDA.GetPagingUserOrderList(pageIndex, pageSize, _userId, orderNo, statusId, beginTime, endTime, out recordCount, out orderList);
        }

        /// <summary>
        /// 用户取消某个订单
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public string UserCancelOrder(int orderId)
        {
            return _mOrderDA.UserCancelOrder(_userId, orderId);
        }

        /// <summary>
        /// 用户支付订单
        /// </summary>
        /// <param name="orderNo"></param>
        /// <returns></returns>
        public string UserPayOrder(string orderNo)
        {
            return _mOrderDA.UserPayOrder(_userId, orderNo);
        }

        /// <summary>
        /// 用户订单收货返馈
        /// </summary>
        /// <param name="feedback"></param>
        /// <returns></returns>
        public string UserReceivingFeedback(OrderReceivingFeedback feedback)
        {
            // BackMessage must be non-null and must contain non-space text. Unlike the other
            // calls, no user id is added here; the feedback object goes to the data layer as it
            // is.
            if (feedback.BackMessage.Trim() == "")
            {
                return "请输入返馈内容";
            }
            return _mOrderDA.UserReceivingFeedback(feedback);
        }

        /// <summary>
        /// 根据订单编号获取订单信息
        /// </summary>
        /// <param name="orderId">订单编号</param>
        /// <param name="order">返回该订单</param>
        /// <returns></returns>
        public string GetOrderById(int orderId, out OrderInfo order)
        {
            // The lookup passes _userId along with the order id.
            string xReturn = _mOrderDA.GetOrderById(_userId, orderId, out order);
            if (xReturn.Equals(def.SUCCESS))
            {
                List<OrderGoodsInfo> xGoodsList = null;
                OrderGoodsInfoBL xGoodsInfoBLL = new OrderGoodsInfoBL();
                // If the order loads but its goods do not, the goods-list status is returned while
                // order is still set, without the goods list attached.
                xReturn = xGoodsInfoBLL.GetGoodsListByOrder(orderId, out xGoodsList);
                if (xReturn.Equals(def.SUCCESS))
                {
                    order.MyOrderGoodsList = xGoodsList;
                }
            }
            return xReturn;
        }

        /// <summary>
        /// 根据订单号获取订单信息
        /// </summary>
        /// <param name="orderNo">订单号</param>
        /// <param name="order">返回该订单</param>
        /// <returns></returns>
        public string GetOrderByOrderNo(string orderNo, out OrderInfo order)
        {
            // The data-layer call takes the user id after the order number here, the reverse of
            // the id-based calls.
            return _mOrderDA.GetOrderByOrderNo(orderNo, _userId, out order);
        }

        /// <summary>
        /// 判断用户是否拥有该订单
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public bool CheckUserHasThisOrder(int orderId)
        {
            return _mOrderDA.CheckUserHasThisOrder(_userId, orderId);
        }

        /// <summary>
        /// 获取用户送货订单集合
        /// </summary>
        /// <param name="orderList"></param>
        /// <returns></returns>
        public string GetUserSentOrderList(out List<OrderInfo> orderList)
        {
            return _mOrderDA.GetUserSentOrderList(_userId, out orderList);
        }

        /// <summary>
        /// 取订单号
        /// </summary>
        /// <returns></returns>
        public int GetOrderNo()
        {
            // Counter record 1 supplies order numbers; GetLengthRight keeps asking until it gets a
            // nonzero value.
            SetCounterBL xCounterBLL = new SetCounterBL();
            return xCounterBLL.GetLengthRight(1);
        }

        /// <summary>
        /// 插入订单
        /// </summary>
        /// <param name="orderNo"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public string InsertOrder(OrderInfo order, out string orderNo)
        {
            // Set first so every early return leaves orderNo empty; it is filled only after all
            // checks pass.
            orderNo = "";
            if (order == null)
            {
                return "未找到订单";
            }
            // The checks run in a fixed order and the first failure's message is returned, so the
            // user sees one problem at a time.
            if (order.MyOrderGoodsList == null || order.MyOrderGoodsList.Count <= 0)
            {
                return "购物车中没有商品";
            }
            if (order.ReceiverAddress.Trim() == "")
            {
                return "请输入收货地址";
            }
            if (order.ReceiverName.Trim() == "")
            {
                return "请输入收货人姓名";
            }
            // These are the same phone rules as in the address cookie: one of the two numbers is
            // required, and each one given must match its pattern, for example "13800138000" for
            // the mobile.
            if (order.ReceiverMobile.Trim() == "" && order.ReceiverTel.Trim() == "")
            {
                return "固定电话与移动电话请至少输入一项!";
            }
            string pattern = "";//正则表达式
            if (order.ReceiverTel.Trim() != "")
            {
                pattern = @"^[\d-]{5,}$";
                if (!System.Text.RegularExpressions.Regex.IsMatch(order.ReceiverTel.Trim(), pattern))
                {
                    return "固定电话号码格式错误";
                }
            }
            if (order.ReceiverMobile.Trim() != "")
            {
                pattern = @"^1[\d]{10}$";
                if (!System.Text.RegularExpressions.Regex.IsMatch(order.ReceiverMobile.Trim(), pattern))
                {
                    return "移动电话号码格式错误";
                }
            }
            // Des must be non-null; 250 characters passes and 251 fails.
            if (order.Des.Length > 250)
            {
                return "订单备注不能超过250个字符";
            }
            if (order.PaymentId == 0)
            {
                return "请选择支付方式";
            }
            if (order.ShippingId == 0)
            {
                return "请选择配送方式";
            }
            // Only shipping id 2 requires an arrival time; other nonzero ids pass with
            // ArriveTimeId 0.
            if (order.ShippingId == 2 && order.ArriveTimeId == 0)
            {
                return "请选择送货上门时间";
            }
            // Invoice title and content go together: a title with type 0 fails, a type with an
            // empty title fails, and both empty means no invoice. MyOrderInvoice must be set even
            // when no invoice is wanted.
            if (order.MyOrderInvoice.InvoiceName != "" && order.MyOrderInvoice.GoodsTypeId == 0)
            {
                return "请选择发票内容";
            }
            if (order.MyOrderInvoice.GoodsTypeId != 0 && order.MyOrderInvoice.InvoiceName == "")
            {
                return "请输入发票抬头";
            }
            // The number is drawn only after validation, so rejected orders never reach the
            // counter. Any OrderNo and UserId already on the incoming order are overwritten.
            orderNo = GetOrderNo().ToString();
            order.OrderNo = orderNo;
            order.UserId = _userId;
            // The insert's status is returned, and orderNo is already filled even if the insert
            // fails.
            return _mOrderDA.InsertOrder(order);
        }
    }
}
