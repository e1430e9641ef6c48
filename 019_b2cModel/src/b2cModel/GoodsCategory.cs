using System.Data;
using SiteCommon;

namespace b2cModel
{
    /// <summary>
    /// 商品分类
    /// </summary>
    public class GoodsCategory
    {
        #region 属性

        /// <summary>
        /// 分类ID
        /// </summary>
        public int CategoryId { get; set; }

        /// <summary>
        /// 分类名称
        /// </summary>
        public string CategoryName { get; set; }

        /// <summary>
        /// 父分类ID
        /// </summary>
        public int ParentId { get; set; }

        /// <summary>
        /// 层次
        /// </summary>
        public int Level { get; set; }

        #endregion

        #region 方法

        /// <summary>
        /// 从数据行加载(数据行中没有的列不加载)
        /// </summary>
        /// <param name="dr">数据行</param>
        public void Load(DataRow dr)
        {
            if (dr.Table.Columns.Contains("CategoryId")) CategoryId = Common.GetInt(dr["CategoryId"]);
            if (dr.Table.Columns.Contains("CategoryName")) CategoryName = Common.GetString(dr["CategoryName"]);
            if (dr.Table.Columns.Contains("ParentId")) ParentId = Common.GetInt(dr["ParentId"]);
            if (dr.Table.Columns.Contains("Level")) Level = Common.GetInt(dr["Level"]);
        }

        #endregion
    }
}
