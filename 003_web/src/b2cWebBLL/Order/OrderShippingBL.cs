using System.Collections.Generic;
using b2cWebDAL;
using b2cModel;

namespace b2cWebBLL
{
    /// <summary>
    /// 订单物流配送方式方法类
    /// </summary>
    public class OrderShippingBL
    {
        /// <summary>
        /// This is a pass-through to OrderShippingDA. Both methods return a status string and
        /// deliver their data through the out parameter.
        /// </summary>
        OrderShippingDA _mShippingDA = new OrderShippingDA();

        /// <summary>
        /// 得到配送方式实体类
        /// </summary>
        /// <param name="shippingId">配送方式ID</param>
        /// <param name="ship">配送方式实体类</param>
        /// <returns></returns>
        public string GetShippingById(int shippingId, out OrderShipping ship)
        {
            return _mShippingDA.GetShippingById(shippingId, out ship);
        }

        /// <summary>
        /// 得到配送方式列表
        /// </summary>
        /// <param name="shippingList"></param>
        /// <returns></returns>
        public string GetShippingList(out List<OrderShipping> shippingList)
        {
            return _mShippingDA.GetShippingList(out shippingList);
        }

    }
}
