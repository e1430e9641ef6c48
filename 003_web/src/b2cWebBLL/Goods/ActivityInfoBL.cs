using System.Collections.Generic;
using b2cWebDAL;
using b2cCommon;
using b2cModel;

namespace b2cWebBLL
{
    /// <summary>
    /// 活动业务类
    /// </summary>
    public class ActivityInfoBL
    {
        ActivityInfoDA _mActivityDA = new ActivityInfoDA();

        /// <summary>
        /// 得到活动列表
        /// </summary>
        /// <param name="activityList"></param>
        /// <returns></returns>
        public string GetActivityList(out List<ActivityInfo> activityList)
        {
            return _mActivityDA.GetActivityList(out activityList);
        }

        /// <summary>
        /// 得到一个商品的一个活动信息
        /// </summary>
        /// <param name="goodsId"></param>
        /// <param name="activityId"></param>
        /// <returns></returns>
        public ActivityInfo GetFavourInfoByActivityAndGoods(int goodsId, int activityId)
        {
            // The user id is read from the login cookie on every call, so results depend on who is
            // logged in. Without a valid cookie, UserLoginBL gives 0.
            return _mActivityDA.GetFavourInfoByActivityAndGoods(goodsId, UserLoginBL.Instance.UserId, activityId);
        }

        /// <summary>
        /// 得到一个商品的所有活动信息
        /// </summary>
        /// <param name="goodsId"></param>
        /// <param name="activityList"></param>
        /// <returns></returns>
        public string GetFavourInfoByGoods(int goodsId, out List<ActivityInfo> activityList)
        {
            // As above, the current user's id comes from the login cookie, or 0 when not logged
            // in.
            return _mActivityDA.GetFavourInfoByGoods(goodsId, UserLoginBL.Instance.UserId, out activityList);
        }

        /// <summary>
        /// 得到赠送礼品的活动列表
        /// </summary>
        /// <param name="activityId">活动ID</param>
        /// <param name="giftList">礼品活动列表</param>
        /// <returns></returns>
        public string GetGiftList(int activityId, out List<GoodsInfo> giftList)
        {
            // Gifts are looked up by activity only, without the user id.
            return _mActivityDA.GetGiftList(activityId, out giftList);
        }

        /// <summary>
        /// 根据活动ID得到活动信息
        /// </summary>
        /// <param name="activityId"></param>
        /// <param name="activity"></param>
        /// <returns></returns>
        public string GetActivityById(int activityId, out ActivityInfo activity)
        {
            return _mActivityDA.GetActivityById(activityId, out activity);
        }
    }
}
