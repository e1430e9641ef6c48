using System.Data;
using SiteCommon;

namespace b2cModel
{
    /// <summary>
    /// 促销活动
    /// </summary>
    public class ActivityInfo
    {
        #region 属性

        /// <summary>
        /// 活动ID
        /// </summary>
        public int ActivityId { get; set; }

        /// <summary>
        /// 活动名称
        /// </summary>
        public string ActivityName { get; set; }

        /// <summary>
        /// 会员等级ID
        /// </summary>
        public int UserRankId { get; set; }

        /// <summary>
        /// 活动范围ID
        /// </summary>
        public int RangeId { get; set; }

        /// <summary>
        /// 优惠方式(1:折扣 2:减价 3:赠品)
        /// </summary>
        public int FavourTypeId { get; set; }

        /// <summary>
        /// 优惠数据
        /// </summary>
        public string FavourData { get; set; }

        #endregion

        #region 方法

        /// <summary>
        /// 从数据行加载(数据行中没有的列不加载)
        /// </summary>
        /// <param name="dr">数据行</param>
        public void Load(DataRow dr)
        {
            if (dr.Table.Columns.Contains("ActivityId")) ActivityId = Common.GetInt(dr["ActivityId"]);
            if (dr.Table.Columns.Contains("ActivityName")) ActivityName = Common.GetString(dr["ActivityName"]);
            if (dr.Table.Columns.Contains("UserRankId")) UserRankId = Common.GetInt(dr["UserRankId"]);
            if (dr.Table.Columns.Contains("RangeId")) RangeId = Common.GetInt(dr["RangeId"]);
            if (dr.Table.Columns.Contains("FavourTypeId")) FavourTypeId = Common.GetInt(dr["FavourTypeId"]);
            if (dr.Table.Columns.Contains("FavourData")) FavourData = Common.GetString(dr["FavourData"]);
        }

        #endregion
    }
}
