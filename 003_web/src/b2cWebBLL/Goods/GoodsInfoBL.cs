/*
 * Business layer for goods listings and counters. Most calls go to GoodsInfoDA and return its
 * SUCCESS-or-error string. The four flag-based recommendation lists differ only in which
 * GoodsRecommendType flag name they pass. Visited goods are stored in the CookieVisitGoods cookie
 * and read back as an id list. Successful keyword searches are logged through KeywordSearchBL and
 * kept in the CookieKeywordSearch cookie. Paging checks its enum arguments before calling the data
 * layer.
 */
using System;
using System.Collections.Generic;
using b2cWebDAL;
using b2cModel;
using b2cCommon;
using System.Data;
using System.Web;
using System.Text.RegularExpressions;

namespace b2cWebBLL
{
    /// <summary>
    /// 商品类型
    /// </summary>
    public class GoodsRecommendType
    {
        /// <summary>
        /// Flag names passed to the data layer's GetRecommendGoodsList to choose which
        /// recommendation list comes back.
        /// </summary>
        public static readonly string New = "NewFlag";
        public static readonly string Hot = "HotFlag";
        public static readonly string Best = "BestFlag";
        public static readonly string Recommend = "RecommendFlag";
    }

    /// <summary>
    /// 商品业务类
    /// </summary>
    public class GoodsInfoBL
    {
        /// <summary>
        /// 分页每页显示记录数
        /// </summary>
        public enum PageSize
        {
            /// <summary>
            /// Member values are the row counts per page sent to the data layer; GetPagingGoodsList
            /// falls back to Small for any value that is not a named member.
            /// </summary>
            Small = 12,
            Middle = 24,
            Big = 36
        }

        /// <summary>
        /// 商品排序方式
        /// </summary>
        public enum Sort
        {
            /// <summary>
            /// Member names double as ordering text: GetPagingGoodsList turns ShopPrice_DESC into
            /// "ShopPrice DESC", so renaming a member changes the sort passed down.
            /// </summary>
            PublishTime_ASC = 1,
            PublishTime_DESC = 2,
            ShopPrice_ASC = 3,
            ShopPrice_DESC = 4
        }
        GoodsInfoDA mGoodsDA = new GoodsInfoDA();

        /// <summary>
        /// 得到新品列表
        /// </summary>
        public string GetNewGoodsList(int typeId, int numeric, out List<GoodsInfo> goodsList)
        {
            return mGoodsDA.GetRecommendGoodsList(typeId, numeric, GoodsRecommendType.New, out goodsList);
        }

        /// <summary>
        /// 得到热卖产品列表
        /// </summary>
        public string GetHotGoodsList(int typeId, int numeric, out List<GoodsInfo> goodsList)
        {
            return mGoodsDA.GetRecommendGoodsList(typeId, numeric, GoodsRecommendType.Hot, out goodsList);
        }

        /// <summary>
        /// 得到推荐商品列表
        /// </summary>
        public string GetRecommendGoodsList(int typeId, int numeric, out List<GoodsInfo> goodsList)
        {
            return mGoodsDA.GetRecommendGoodsList(typeId, numeric, GoodsRecommendType.Recommend, out goodsList);
        }

        /// <summary>
        /// 得到精品商品列表
        /// </summary>
        public string GetBestGoodsList(int typeId, int numeric, out List<GoodsInfo> goodsList)
        {
            return mGoodsDA.GetRecommendGoodsList(typeId, numeric, GoodsRecommendType.Best, out goodsList);
        }

        /// <summary>
        /// 得到促销商品列表
        /// </summary>
        public string GetPromotionGoodsList(int typeId, int numeric, out List<GoodsInfo> goodsList)
        {
            // Promotion goods use their own data-layer query rather than a recommendation flag
            // name.
            return mGoodsDA.GetPromotionGoodsList(typeId, numeric, out goodsList);
        }

        /// <summary>
        /// 得到商品相关信息
        /// </summary>
        /// <returns></returns>
        public string GetGoodsInfoById(int goodsId, out GoodsInfo goods)
        {
            return mGoodsDA.GetGoodsInfoById(goodsId, out goods);
        }

        /// <summary>
        /// 得到评论最多的商品列表
        /// </summary>
        public string GetHotCommentsGoodsList(int numeric, out List<GoodsInfo> goodsList)
        {
            return mGoodsDA.GetHotCommentsGoodsList(numeric, out goodsList);
        }

        /// <summary>
        /// 得到商品颜色列表
        /// </summary>
        public string GetGoodsColorList(string goodsNo, out List<GoodsInfo> colorList)
        {
            return mGoodsDA.GetGoodsColorList(goodsNo, out colorList);
        }

        /// <summary>
        /// 更新浏览次数
        /// </summary>
        public string UpdateVisitCount(int goodsId, int step)
        {
            return mGoodsDA.UpdateVisitCount(goodsId, step);
        }

        /// <summary>
        /// 更新销售量
        /// </summary>
        public string UpdateSellCount(int goodsId, int step)
        {
            return mGoodsDA.UpdateSellCount(goodsId, step);
        }

        /// <summary>
        /// 更新评论次数
        /// </summary>
        public string UpdateCommentCount(int goodsId, int step)
        {
            return mGoodsDA.UpdateCommentCount(goodsId, step);
        }

        /// <summary>
        /// 更新商品留言数量
        /// </summary>
        /// <param name="goodsId">商品ID</param>
        /// <param name="step">增减+1是增加 -1是减少</param>
        /// <returns></returns>
        public string UpdateMessageCount(int goodsId, int step)
        {
            return mGoodsDA.UpdateMessageCount(goodsId, step);
        }

        /// <summary>
        /// 插入用户浏览过的商品(Cookie)
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <param name="goodsId">商品ID</param>
        public void InsertVisitGoods(int userId, int goodsId)
        {
            // Cookie and database writes share one try block, so any failure is swallowed and the
            // caller never learns of it. If the cookie step throws, the visit is not stored in the
            // database either.
            try
            {
                CookieManage cookie = new CookieManage("CookieVisitGoods", goodsId.ToString());
                cookie.Add();
                cookie.ExpiryDays = 30;
                mGoodsDA.AddUserVisitGoods(userId, goodsId);
            }
            catch { }
        }

        /// <summary>
        /// 读取用户浏览过的商品列表(Cookie)
        /// </summary>
        public string GetVisitedGoodsList(out List<GoodsInfo> goodsList)
        {
            // goodsList stays null when the cookie is empty even though SUCCESS is returned, so
            // callers must check for null.
            goodsList = null;
            CookieManage cookie = new CookieManage("CookieVisitGoods");
            string goodsStrList = cookie.GetValue();
            if (goodsStrList != "")
            {
                // The cookie's value goes unchanged to the data layer as the goods id list.
                return mGoodsDA.GetGoodsListByGoodsIdList(goodsStrList, out goodsList);
            }
            else
            {
                return def.SUCCESS;
            }
        }

        /// <summary>
        /// 得到浏览此记录的用户还浏览了的其它商品
        /// </summary>
        /// <returns></returns>
        public string GetVisitOtherGoods(int goodsId, out List<GoodsInfo> goodsList)
        {
            return mGoodsDA.GetVisitOtherGoods(goodsId, out goodsList);
        }

        /// <summary>
        /// 得到本商品为热销商品的商品列表
        /// </summary>
        /// <returns></returns>
        public string GetOrderOtherGoods(int goodsId, out List<GoodsInfo> goodsList)
        {
            return mGoodsDA.GetOrderOtherGoods(goodsId, out goodsList);
        }

        /// <summary>
        /// 得到商品价格信息
        /// </summary>
        /// <param name="goodsId">商品ID</param>
        /// <param name="goods">商品实体类</param>
        /// <returns></returns>
        public string GetGoodsPriceInfo(int goodsId, out GoodsInfo goods)
        {
            return mGoodsDA.GetGoodsPriceInfo(goodsId, out goods);
        }

        /// <summary>
        /// 是否是非法商品(商品被删除或下架)
        /// </summary>
        /// <param name="goodsId">商品ID</param>
        /// <returns></returns>
        public bool IsNonGoods(int goodsId)
        {
            return mGoodsDA.IsNonGoods(goodsId);
        }

        /// <summary>
        /// 商品分页查询
        /// </summary>
        public string GetPagingGoodsList(GoodsInfoBL.PageSize pageSize, int pageIndex, GoodsCondition condition, GoodsInfoBL.Sort sort, out int recordCount, out List<GoodsInfo> goodsList)
        {
            recordCount = 0;
            goodsList = null;
            string regNum = @"^[\d]{1,}$";
            // A value that is not a named member prints as digits: (PageSize)5 gives "5", which
            // this pattern matches, so the size falls back to Small (12).
            if (Regex.IsMatch(pageSize.ToString(), regNum, RegexOptions.IgnoreCase))
            {
                pageSize = PageSize.Small;
            }
            int pageSz = (int)pageSize;

            // Same guard for sort: an undefined value such as (Sort)9 becomes PublishTime_DESC.
            if (Regex.IsMatch(sort.ToString(), regNum, RegexOptions.IgnoreCase))
            {
                sort = Sort.PublishTime_DESC;
            }
            // PublishTime_DESC becomes "PublishTime DESC" for the data layer's ordering.
            string orderBy = sort.ToString().Replace("_", " ");
            // Keyword must not be null. Trimming makes a blank keyword empty, so it is searched as
            // empty and never logged.
            condition.Keyword = condition.Keyword.Trim();

            string res = mGoodsDA.GetPagingGoodsList(pageSz, pageIndex, condition, orderBy, out recordCount, out goodsList);
            // Keywords are recorded only after a successful query: once through KeywordSearchBL,
            // and once in a cookie with ExpiryDays set to 30.
            if (res.Equals(def.SUCCESS))
            {
                if (condition.Keyword != "")
                {
                    KeywordSearchBL keyword = new KeywordSearchBL();
                    keyword.AddKeyword(condition.Keyword);
                    CookieManage cookieKeyword = new CookieManage("CookieKeywordSearch", condition.Keyword);
                    cookieKeyword.ExpiryDays = 30;
                    cookieKeyword.Add();
                }
            }
            return res;
        }
    }
}
