using System.Data;
using SiteCommon;

namespace b2cModel
{
    /// <summary>
    /// 商品相册
    /// </summary>
    public class GoodsAlbum
    {
        #region 属性

        /// <summary>
        /// 原图
        /// </summary>
        public string OriginalPicture { get; set; }

        #endregion

        #region 方法

        /// <summary>
        /// 从数据行加载(数据行中没有的列不加载)
        /// </summary>
        /// <param name="dr">数据行</param>
        public void Load(DataRow dr)
        {
            if (dr.Table.Columns.Contains("OriginalPicture")) OriginalPicture = Common.GetString(dr["OriginalPicture"]);
        }

        #endregion
    }
}
