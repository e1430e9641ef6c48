using System.Collections.Generic;
using b2cModel;
using b2cWebDAL;

namespace b2cWebBLL
{
    /// <summary>
    /// 订单送货时间业务类
    /// </summary>
    public class OrderArriveTimeBL
    {
        /// <summary>
        /// This is a pass-through to OrderArriveTimeDA. GetTimeById returns a status string with
        /// the entity in the out parameter, while GetArriveTimeList returns the list directly.
        /// </summary>
        OrderArriveTimeDA _mTimeDA = new OrderArriveTimeDA();

        /// <summary>
        /// 得到送货时间实体类
        /// </summary>
        /// <param name="timeId">送货时间ID</param>
        /// <param name="time">送货时间实体类</param>
        /// <returns></returns>
        public string GetTimeById(int timeId, out OrderArriveTime time)
        {
            return _mTimeDA.GetTimeById(timeId, out time);
        }

        /// <summary>
        /// 得到送货时间列表
        /// </summary>
        /// <returns></returns>
        public List<OrderArriveTime> GetArriveTimeList()
        {
            return _mTimeDA.GetArriveTimeList();
        }
    }
}
