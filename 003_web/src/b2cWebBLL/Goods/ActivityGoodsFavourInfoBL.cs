/*
 * Looks up, once at construction, how one activity favours one goods item for the current user,
 * and exposes the result as three read-only values. FavourTypeId selects which single value gets
 * set: a discount ratio, a price reduction or a gift count. The other two keep their neutral
 * defaults.
 */
using b2cModel;
using b2cWebDAL;
using SiteCommon;

namespace b2cWebBLL
{
    /// <summary>
    /// 商品优惠业务类
    /// </summary>
    public class ActivityGoodsFavourInfoBL
    {
        private int _goodsId;
        private int _activityId;
        /// <summary>
        /// Defaults of 1, 0 and 0 mean no discount, no reduction and no gift. They stay when no
        /// activity is found or its type is not 1, 2 or 3.
        /// </summary>
        private double _discount = 1;
        private decimal _reduceAmount = 0;
        private int _giftNumeric = 0;

        public ActivityGoodsFavourInfoBL(int goodsId, int activityId)
        {
            _goodsId = goodsId;
            _activityId = activityId;
            // The lookup runs in the constructor, so the properties are ready at once and are
            // never refreshed for this instance.
            GetGoodsFavourInfo();
        }

        /// <summary>
        /// 商品打折比例
        /// </summary>
        public double Discount
        {
            get
            {
                 return _discount;
            }
        }

        /// <summary>
        /// 商品直接减少的价格
        /// </summary>
        public decimal ReduceAmount
        {
            get
            {
                return _reduceAmount;
            }
        }

        /// <summary>
        /// 送礼礼品数量
        /// </summary>
        public int GiftNumeric
        {
            get
            {
                return _giftNumeric;
            }
        }

        /// <summary>
        /// 获取商品优惠信息,初始化_discount,_reduceAmount,_giftNumeric
        /// </summary>
        private void GetGoodsFavourInfo()
        {
            ActivityInfoBL favourManage = new ActivityInfoBL();
            ActivityInfo activity = favourManage.GetFavourInfoByActivityAndGoods(_goodsId, _activityId);
            if (activity != null)
            {
                // Type 1 stores a percentage: a FavourData of 85 gives a Discount of 0.85.
                if (activity.FavourTypeId == 1)
                {
                    double per = 100;
                    double discount = Common.GetDouble(activity.FavourData, 100) / per;
                    _discount = discount;
                }
                else if (activity.FavourTypeId == 2)
                {
                    _reduceAmount = Common.GetDecimal(activity.FavourData, 0);
                }
                else if (activity.FavourTypeId == 3)
                {
                    // Type 3 gives a count of gifts, not a price change; Discount and ReduceAmount
                    // stay neutral.
                    _giftNumeric = Common.GetInt(activity.FavourData, 0);
                }
            }
        }
    }
}
