/*
 * Passes home page, news and account queries straight through to SQLServerDAL.GoodsInfo with no
 * caching or checks. Each list method hands its out parameter to the matching data method and
 * returns that method's string unchanged, so what the string and the list hold is decided by the
 * data layer. The DataSet and user-code lookups follow the same pattern.
 */
using System.Data;
using SQLServerDAL;
using System.Collections.Generic;
using Model;

namespace BLL
{
   public class GoodsInfoBL
    {
        /// <summary>
        /// Built directly with new rather than through DALFactory, which ties this class to the SQL
        /// Server implementation; each GoodsInfoBL gets its own instance.
        /// </summary>
        private readonly GoodsInfo dal = new GoodsInfo();


       /// <summary>
       /// 推荐商品
       /// </summary>
       /// <param name="goodsList"></param>
       /// <returns></returns>
        public string GetRecommendGoodsList( out List<Model.SHANGPIN> goodsList)
        {
            // The out call below must assign goodsList before returning normally, so this null
            // never reaches the caller.
            goodsList = null;
            return dal.GetRecommendGoodsList(out goodsList);
        }

        /// <summary>
        /// 今日记录商品
        /// </summary>
        /// <param name="goodsList"></param>
        /// <returns></returns>
        public string getRecordTodayGoodsList(out List<Model.SHANGPIN> goodsList)
        {
            goodsList = null;
            return dal.getRecordTodayGoodsList(out goodsList);
        }

        /// <summary>
        /// 热销排行榜商品
        /// </summary>
        /// <param name="goodsList"></param>
        /// <returns></returns>
        public string getBestGoodsList(out List<Model.SHANGPIN> goodsList)
        {
            goodsList = null;
            return dal.getBestGoodsList(out goodsList);
        }

        /// <summary>
        /// 新品排行榜商品
        /// </summary>
        /// <param name="goodsList"></param>
        /// <returns></returns>
        public string getNewGoodsList(out List<Model.SHANGPIN> goodsList)
        {
            goodsList = null;
            return dal.getNewGoodsList(out goodsList);
        }

        /// <summary>
        /// 新品烧包商品
        /// </summary>
        /// <param name="goodsList"></param>
        /// <returns></returns>
        public string getNewSollGoodsList(out List<Model.SHANGPIN> goodsList) {
            goodsList = null;
            return dal.getNewSollGoodsList(out goodsList);
        }

        /// <summary>
        /// 促销礼品获取
        /// </summary>
        /// <param name="goodsList"></param>
        /// <returns></returns>
        public string getGiftGoodsList(out List<Model.SHANGPIN> goodsList)
        {
            goodsList = null;
            return dal.getGiftGoodsList(out goodsList);
        }


        /// <summary>
        /// 积分兑换获取
        /// </summary>
        /// <param name="goodsList"></param>
        /// <returns></returns>
        public string getPointsExcaGoodsList(out List<Model.SHANGPIN> goodsList)
        {
            // The out argument below is assigned again by dal.getPointsExcaGoodsList, so the
            // caller receives the list that the data layer produced.
            goodsList = new List<Model.SHANGPIN>(5);
            return dal.getPointsExcaGoodsList(out goodsList);
        }

       /// <summary>
       /// 获得用户排线列表
       /// </summary>
       /// <param name="userId"></param>
       /// <param name="ds"></param>
       /// <returns></returns>
        public string GetUserChageGoodsListByUserId(string userId, out DataSet ds) {
            // The BL and dal method names are spelled differently; callers use this one, and ds is
            // filled by the data layer with nothing added or filtered here.
            return dal.GetUserChangeGoodsListByUserId(userId, out ds);
        }
        /// <summary>
        /// 热评商品
        /// </summary>
        /// <param name="goodsList"></param>
        /// <returns></returns>
        public string getHotCommentGoodsList(out List<Model.SHANGPIN> goodsList){
            goodsList = null;
            return dal.getHotCommentGoodsList(out goodsList);
        }
      /// <summary>
      /// 新闻资讯
      /// </summary>
      /// <param name="newsList"></param>
      /// <returns></returns>
        public string getNews(out List<Model.NEWS> newsList)
        {
            newsList = null;
            return dal.getNews(out newsList);
        }

        /// <summary>
        /// The email is forwarded as given, including empty or null values, and the data layer's
        /// answer is returned unchanged.
        /// </summary>
        public string getUserCodeByEmail(string email) {
            return dal.getUserCodeByEmail(email);
        }

        public string getGroupNameAndOtherInfo(string spdm, out DataSet ds) {
            // spdm is passed through untouched; both ds and the returned string come from the data
            // layer.
            return dal.getGroupNameAndOtherInfo(spdm,out ds);
        }
      
    }

}
