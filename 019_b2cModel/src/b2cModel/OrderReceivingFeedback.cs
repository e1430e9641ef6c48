using System;

namespace b2cModel
{
    /// <summary>
    /// 订单收货反馈
    /// </summary>
    public class OrderReceivingFeedback
    {
        #region 属性

        /// <summary>
        /// 订单ID
        /// </summary>
        public int OrderId { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// 订单编号
        /// </summary>
        public string OrderNo { get; set; }

        /// <summary>
        /// 反馈时间
        /// </summary>
        public DateTime BackTime
        {
            get { return _backTime; }
            set { _backTime = value; }
        }
        private DateTime _backTime = DateTime.Now;

        /// <summary>
        /// 反馈内容
        /// </summary>
        public string BackMessage { get; set; }

        #endregion
    }
}
