using System.Collections.Generic;
using b2cModel;
using b2cWebDAL;

namespace b2cWebBLL
{
    /// <summary>
    /// 订单支付方式业务类
    /// </summary>
    public class OrderPaymentBL
    {
        /// <summary>
        /// This is a pass-through to OrderPaymentDA. Both methods return a status string and
        /// deliver their data through the out parameter.
        /// </summary>
        OrderPaymentDA _mPaymentDA = new OrderPaymentDA();

        /// <summary>
        /// 得到支付方式实体类
        /// </summary>
        /// <param name="paymentId">支付方式ID</param>
        /// <param name="payment">支付方式实体类</param>
        /// <returns></returns>
        public string GetPaymentById(int paymentId, out OrderPayment payment)
        {
            return _mPaymentDA.GetPaymentById(paymentId, out payment);
        }

        /// <summary>
        /// 得到支付方式列表
        /// </summary>
        /// <param name="paymentList"></param>
        /// <returns></returns>
        public string GetPaymentList(out List<OrderPayment> paymentList)
        {
            return _mPaymentDA.GetPaymentList(out paymentList);
        }
    }
}
