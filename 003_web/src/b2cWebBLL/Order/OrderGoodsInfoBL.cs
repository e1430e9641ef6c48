/*
 * Order-goods business layer that scopes every query to the user id read from UserLoginBL when the
 * object is built. Each method creates its own OrderGoodsInfoDA and returns the data layer's
 * message or result unchanged, with the data passed through its out parameters.
 */
using System.Collections.Generic;
using System.Data.Common;
using b2cModel;
using b2cWebDAL;

namespace b2cWebBLL
{
    /// <summary>
    /// 订单里的商品信息业务层.
    /// </summary>
    public class OrderGoodsInfoBL
    {
        private int _userId;

        /// <summary>
        /// 构造,初始化_userId.
        /// </summary>
        public OrderGoodsInfoBL()
        {
            // Read once here, so every method below uses this id even if the login changes later.
            _userId = UserLoginBL.Instance.UserId;
        }

        /// <summary>
        /// 获取登录会员的订单的商品列表.
        /// </summary>
        /// <param name="goodsList">输出商品列表对像</param>
        /// <returns>拼凑好的错误信息</returns>
        public string GetUserOrderGoodsList(out List<GoodsInfo> goodsList)
        {
            OrderGoodsInfoDA da = new OrderGoodsInfoDA();
            return da.GetUserOrderGoodsList(_userId, out goodsList);
        }

        /// <summary>
        /// 获取分页的商品列表.
        /// </summary>
        /// <param name="recordCount">总的记录数</param>
        /// <param name="orderGoodsList">商品列表对像</param>
        /// <returns>拼凑错误信息</returns>
        public string GetPagingGoodsList(int pageIndex, int pageSize, out int recordCount, out List<OrderGoodsInfo> orderGoodsList)
        {
            OrderGoodsInfoDA da = new OrderGoodsInfoDA();
            // Paging values are passed through unchecked, with the stored user id placed between
            // the page size and the out values.
            return da.GetPagingGoodsList(pageIndex, pageSize, _userId, out recordCount, out orderGoodsList);
        }

        /// <summary>
        /// 给登录会员是否订购此产品.
        /// </summary>
        /// <param name="goodsId">指定的产品ID</param>
        /// <returns>布林型的返回值，true订购过，false没有</returns>
        public bool CheckUserOrderThisGoods(int goodsId)
        {
            OrderGoodsInfoDA da = new OrderGoodsInfoDA();
            // The answer depends on the stored user id, so it reflects only that user's own
            // orders.
            return da.CheckUserOrderThisGoods(_userId, goodsId);
        }

        /// <summary>
        /// 获取登录会员指定订单的商品列表.
        /// </summary>
        /// <param name="orderId">订单Id</param>
        /// <param name="orderGoodsList">输出此订单的商品列表.</param>
        /// <returns>拼凑好的错误信息.</returns>
        public string GetGoodsListByOrder(int orderId, out List<OrderGoodsInfo> orderGoodsList)
        {
            OrderGoodsInfoDA da = new OrderGoodsInfoDA();
            // Both the user id and the order id go to the data layer, so orders of other users are
            // not matched.
            return da.GetGoodsListByOrder(_userId, orderId, out orderGoodsList);
        }

        /// <summary>
        /// 获取登录会员指定订单的商品名称列表.
        /// </summary>
        /// <param name="orderNo">订单号.</param>
        /// <param name="goodsNameList">输出此订单的商品名称列表.</param>
        /// <returns>拼凑好的错误信息.</returns>
        public string GetGoodsNameListByOrder(string orderNo, out List<string> goodsNameList)
        {
            OrderGoodsInfoDA da = new OrderGoodsInfoDA();
            // Here the order number comes before the user id, unlike the other calls.
            return da.GetGoodsNameListByOrder(orderNo, _userId, out goodsNameList);
        }
    }
}
