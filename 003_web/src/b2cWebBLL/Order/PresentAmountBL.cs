/*
 * Asks PresentAmountDA for the amount tied to an order total; ShoppingCartBL subtracts it from the
 * payable amount.
 */
using b2cModel;
using b2cWebDAL;
using b2cCommon;

namespace b2cWebBLL
{
    /// <summary>
    /// 满额赠送信息业务层.
    /// </summary>
    public class PresentAmountBL
    {
        private PresentAmountDA _mPresentDA = new PresentAmountDA();

        /// <summary>
        /// 获取优惠额度.
        /// </summary>
        /// <param name="amount">优惠前的额度.</param>
        /// <returns>返幻想优惠后的额度</returns>
        public decimal GetPresentAmont(decimal amount)
        {
            return _mPresentDA.GetPresentAmont(amount);
        }
    }
}
