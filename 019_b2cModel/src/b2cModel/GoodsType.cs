using System.Data;
using SiteCommon;

namespace b2cModel
{
    /// <summary>
    /// 商品类型
    /// </summary>
    public class GoodsType
    {
        #region 属性

        /// <summary>
        /// 类型ID
        /// </summary>
        public int TypeId { get; set; }

        /// <summary>
        /// 类型名称
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// 评论数量
        /// </summary>
        public int CommentCount { get; set; }

        #endregion

        #region 方法

        /// <summary>
        /// 从数据行加载(数据行中没有的列不加载)
        /// </summary>
        /// <param name="dr">数据行</param>
        public void Load(DataRow dr)
        {
            if (dr.Table.Columns.Contains("TypeId")) TypeId = Common.GetInt(dr["TypeId"]);
            if (dr.Table.Columns.Contains("TypeName")) TypeName = Common.GetString(dr["TypeName"]);
        }

        #endregion
    }
}
