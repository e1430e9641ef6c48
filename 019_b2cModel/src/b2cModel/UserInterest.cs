using System.Data;
using SiteCommon;

namespace b2cModel
{
    /// <summary>
    /// 用户兴趣
    /// </summary>
    public class UserInterest
    {
        #region 属性

        /// <summary>
        /// 兴趣ID
        /// </summary>
        public int InterestId { get; set; }

        /// <summary>
        /// 兴趣名称
        /// </summary>
        public string InterestName { get; set; }

        #endregion

        #region 方法

        /// <summary>
        /// 从数据行加载(数据行中没有的列不加载)
        /// </summary>
        /// <param name="dr">数据行</param>
        public void Load(DataRow dr)
        {
            if (dr.Table.Columns.Contains("InterestId")) InterestId = Common.GetInt(dr["InterestId"]);
            if (dr.Table.Columns.Contains("InterestName")) InterestName = Common.GetString(dr["InterestName"]);
        }

        #endregion
    }
}
