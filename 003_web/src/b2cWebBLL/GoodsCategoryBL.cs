/*
 * Category lookups for the storefront. Each one is forwarded to a single shared data-access
 * object, which returns a status string and fills the list through an out parameter.
 * GetTopCategory is GetFirstChildCategory called with parent id 0, which the code uses as the
 * root.
 */
using System.Collections.Generic;
using b2cModel;

namespace b2cWebBLL
{
    /// <summary>
    /// 商品分类BLL
    /// </summary>
    public class GoodsCategoryBL
    {
        private b2cWebDAL.GoodsCategoryDA mCategoryDA = new b2cWebDAL.GoodsCategoryDA();

        /// <summary>
        /// 获取下一级分类（顶级分类）
        /// </summary>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public string GetFirstChildCategory(int parentId, out List<GoodsCategory> categoryList)
        {
            return mCategoryDA.GetFirstChildCategory(parentId, out categoryList);
        }

        /// <summary>
        /// 获取左侧商品分类，方法同GetFirstChildCategory
        /// </summary>
        /// <param name="categoryList"></param>
        /// <returns></returns>
        public string GetTopCategory(out List<GoodsCategory> categoryList)
        {
            // Parent id 0 selects the first level, so the left-hand menu and a first-child query
            // on 0 return the same list.
            return GetFirstChildCategory(0, out categoryList);
        }

        /// <summary>
        /// 获取最底层的分类（按parentId查询）
        /// </summary>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public string GetLeastCategory(int parentId, out List<GoodsCategory> categoryList)
        {
            // Unlike GetFirstChildCategory, which level is returned for this parent is decided by
            // the data layer.
            return mCategoryDA.GetLeastCategory(parentId, out categoryList);
        }

        /// <summary>
        /// 获取子类集合
        /// </summary>
        /// <returns></returns>
        public string GetAllChildCategory(int parentId, bool isContainSelf, out List<GoodsCategory> categoryList)
        {
            // isContainSelf is passed to the data layer as it is; whether the parent itself
            // appears in the list is decided there.
            return mCategoryDA.GetAllChildCategory(parentId, isContainSelf, out categoryList);
        }

        /// <summary>
        /// 按商品分类编号获取商品分类名称
        /// </summary>
        /// <param name="categoryId"></param>
        /// <returns></returns>
        public string GetCategoryNameById(int categoryId)
        {
            return mCategoryDA.GetCategoryNameById(categoryId);
        }
    }
}
