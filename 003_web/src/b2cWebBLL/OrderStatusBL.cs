/*
 * Returns the list of order statuses, or one status by its id, straight from the data layer.
 */
using System.Collections.Generic;
using b2cModel;

namespace b2cWebBLL
{
    /// <summary>
    /// 订单状态
    /// </summary>
    public class OrderStatusBL
    {
        /// <summary>
        /// This is a public field, so callers can reach the data-access object directly or replace
        /// it.
        /// </summary>
        public b2cWebDAL.OrderStatusDA _mStatusDA = new b2cWebDAL.OrderStatusDA();

        /// <summary>
        /// 返回状态列表
        /// </summary>
        /// <returns></returns>
        public List<OrderStatus> GetStatusList()
        {
            return _mStatusDA.GetStatusList();
        }

        /// <summary>
        /// 根据状态编号返回状态信息
        /// </summary>
        /// <param name="statusId"></param>
        /// <returns></returns>
        public OrderStatus GetStatusById(int statusId)
        {
            return _mStatusDA.GetStatusById(statusId);
        }
    }
}
