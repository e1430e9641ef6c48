/*
 * Reads goods categories from GoodsCategory in three shapes: direct children of a parent, leaf
 * categories under a parent, and all descendants through a stored procedure. It also looks up a
 * single category name. The list methods map each row with GoodsCategory.Load and leave the out
 * list null when the query fails. The leaf query relies on the database function
 * dbo.GetAllChildCategory, while the descendant list comes from
 * GoodsCategorySP.GoodsCategoryAllChildGet with typed parameters.
 */
namespace b2cWebDAL
{
    using b2cModel;
    using b2cWebDAL.Procedure;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Collections.Generic;

    /// <summary>
    /// GoodsCategoryDA
    /// </summary>
    public class GoodsCategoryDA
    {
        /// <summary>
        /// 获取直接子分类
        /// </summary>
        /// <param name="parentId">父类ID</param>
        /// <param name="categoryList">分类列表</param>
        /// <returns>返回错误信息</returns>
        public string GetFirstChildCategory(int parentId, out List<GoodsCategory> categoryList)
        {
            DataSet ds;
            // Stays null when the helper reports failure. A successful query with no rows gives an
            // empty list instead.
            categoryList = null;

            // Only categories whose ParentId equals parentId are returned, so grandchildren are
            // excluded. A parent with no children yields an empty list and SUCCESS.
            string strSql = "select * from GoodsCategory where ParentId = " + parentId + " order by SortOrder ASC";
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(strSql, out ds);
            if (ret.Equals(b2cCommon.def.SUCCESS))
            {
                categoryList = new List<GoodsCategory>(ds.Tables[0].Rows.Count);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    GoodsCategory category = new GoodsCategory();
                    category.Load(dr);

                    categoryList.Add(category);
                }
            }

            return ret;
        }

        /// <summary>
        /// 获取最低层次分类列表
        /// </summary>
        /// <param name="parentId">父类ID</param>
        /// <param name="categoryList">分类列表</param>
        /// <returns>返回错误信息</returns>
        public string GetLeastCategory(int parentId, out List<GoodsCategory> categoryList)
        {
            DataSet ds;
            categoryList = null;

            // The join to the function's result restricts the rows to parentId's subtree. The not
            // exists filter then keeps only categories that no row names as ParentId, that is,
            // leaves. Example: if the function yields 1, 2, 3 and 4 for the tree 1→2→3, 1→4, only
            // 3 and 4 survive. Rows are sorted by SortOrder within this flattened set, not by tree
            // position.
            string strSql = "select GC.* from GoodsCategory GC inner join dbo.GetAllChildCategory(" + parentId + ", 1) CC on GC.CategoryId = CC.CategoryId where not exists(select null from GoodsCategory GC2 where GC.CategoryId = GC2.ParentId) order by SortOrder ASC";//只选择CC里有的才是属于parentId层次下的
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(strSql, out ds);
            if (ret.Equals(b2cCommon.def.SUCCESS))
            {
                categoryList = new List<GoodsCategory>(ds.Tables[0].Rows.Count);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    GoodsCategory category = new GoodsCategory();
                    category.Load(dr);

                    categoryList.Add(category);
                }
            }

            return ret;
        }

        /// <summary>
        /// 获取所有子分类
        /// </summary>
        /// <param name="parentId">父类ID</param>
        /// <param name="isContainSelf">是否包含本身</param>
        /// <param name="categoryList">分类列表</param>
        /// <returns>返回错误信息</returns>
        public string GetAllChildCategory(int parentId, bool isContainSelf, out List<GoodsCategory> categoryList)
        {
            DataSet ds;
            categoryList = null;

            // The procedure receives the flag as the int 1 or 0 rather than as a bool.
            SqlParameter[] spParams = 
            {
                new SqlParameter("@ParentId",    parentId),
                new SqlParameter("@IsContainSelf",   isContainSelf ? 1 : 0)
            };

            // Which rows are returned, and in what order, is decided by the stored procedure. This
            // method only maps the first result table.
            string ret = SqlManager.MySqlHelper.ExecDatasetSP(GoodsCategorySP.GoodsCategoryAllChildGet, spParams, out ds);
            if (ret.Equals(b2cCommon.def.SUCCESS))
            {
                DataTable dt = ds.Tables[0];
                categoryList = new List<GoodsCategory>(dt.Rows.Count);
                foreach (DataRow dr in dt.Rows)
                {
                    GoodsCategory category = new GoodsCategory();
                    category.Load(dr);

                    categoryList.Add(category);
                }
            }

            return ret;
        }

        /// <summary>
        /// 获取分类名称
        /// </summary>
        /// <param name="categoryId">分类ID</param>
        /// <returns>返回分类名称</returns>
        public string GetCategoryNameById(int categoryId)
        {
            // The method returns only this out value. The status string from ExecScalarSql is not
            // inspected here.
            string categoryName;
            string strSql = "select CategoryName from GoodsCategory where CategoryId = " + categoryId;
            SqlManager.MySqlHelper.ExecScalarSql(strSql, out categoryName);

            return categoryName;
        }
    }
}
