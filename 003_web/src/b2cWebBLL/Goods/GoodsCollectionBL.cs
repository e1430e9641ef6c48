/*
 * Favourites business layer that tags each call with the user id read from UserLoginBL when the
 * object is built and hands the work to GoodsCollectionDA. Only the CollectGoods overloads check
 * the login state on each call; deleting and listing rely on the stored id alone.
 */
using System.Collections.Generic;
using b2cWebDAL;
using b2cModel;
using b2cCommon;

namespace b2cWebBLL
{
    /// <summary>
    /// 收藏夹业务层.
    /// </summary>
    public class GoodsCollectionBL
    {
        private int _userId;
        private GoodsCollectionDA _mCollectionDA = new GoodsCollectionDA();

        /// <summary>
        /// 构造函数.
        /// </summary>
        public GoodsCollectionBL()
        {
            // Captured once, so an object kept after a login change still acts for the id read
            // here.
            _userId = UserLoginBL.Instance.UserId;
        }

        /// <summary>
        /// 收藏商品.
        /// </summary>
        /// <param name="goodsId">要收藏的产品Id</param>
        /// <param name="OOSFlag">是否缺货</param>
        /// <returns>拼凑好的错误信息.</returns>
        public string CollectGoods(int goodsId, bool OOSFlag)
        {
            if (!UserLoginBL.Instance.IsLogin())
            {
                return "您尚未登录或登录已超时";
            }
            // The out-of-stock flag is stored as 1 for true and 0 for false.
            return _mCollectionDA.CollectGoods(_userId, goodsId, OOSFlag ? 1 : 0);
        }

        /// <summary>
        /// 收藏商品.
        /// </summary>
        /// <param name="goodsId">要收藏的产品Id</param>
        /// <returns>拼凑好的错误信息.</returns>
        public string CollectGoods(int goodsId)
        {
            if (!UserLoginBL.Instance.IsLogin())
            {
                return "您尚未登录或登录已超时";
            }
            GoodsInfoBL bl = new GoodsInfoBL();
            // This overload asks GoodsInfoBL whether the product is out of stock and passes that
            // as the flag.
            bool OOSFlag = bl.IsNonGoods(goodsId);
            return CollectGoods(goodsId, OOSFlag);
        }

        /// <summary>
        /// 从收藏夹里去除商品.
        /// </summary>
        /// <param name="gcId">收藏之Id</param>
        /// <returns>拼凑好的错误信息</returns>
        public string Delete(int gcId)
        {
            // gcId is a favourite-row id, unlike DeleteByGoodsId, which takes a product id; both
            // are restricted to the stored user.
            return _mCollectionDA.Delete(_userId, gcId);
        }

        /// <summary>
        /// 从收藏夹里去除商品.
        /// </summary>
        /// <param name="goodsId">产品Id</param>
        /// <returns>拼凑好的错误信息</returns>
        public string DeleteByGoodsId(int goodsId)
        {
            return _mCollectionDA.DeleteByGoodsId(_userId, goodsId);
        }

        /// <summary>
        /// 获取收藏的商品列表.
        /// </summary>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">每页显示条数</param>
        /// <param name="collectionList">收藏夹列表</param>
        /// <returns>拼凑好的错误信息</returns>
        public string GetPagingGoodsList(int pageIndex, int pageSize, out List<GoodsCollection> collectionList, out int recordCount)
        {
            // Paging values are passed through unchecked, together with the stored user id.
            return _mCollectionDA.GetPagingGoodsList(pageIndex, pageSize, _userId, out collectionList, out recordCount);
        }

        /// <summary>
        /// 获取收藏夹里缺货的产品.
        /// </summary>
        /// <param name="goodsList">输出产品列表</param>
        /// <returns>拼凑好的错误信息</returns>
        public string GetGoodsByOOS(out List<GoodsInfo> goodsList)
        {
            return _mCollectionDA.GetGoodsByOOS(_userId, out goodsList);
        }
    }
}
