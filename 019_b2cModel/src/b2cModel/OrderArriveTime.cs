using System.Data;
using SiteCommon;

namespace b2cModel
{
    /// <summary>
    /// 送货时间
    /// </summary>
    public class OrderArriveTime
    {
        #region 属性

        /// <summary>
        /// 送货时间ID
        /// </summary>
        public int ArriveTimeId { get; set; }

        /// <summary>
        /// 送货时间说明
        /// </summary>
        public string ArriveTimeNote { get; set; }

        #endregion

        #region 方法

        /// <summary>
        /// 从数据行加载(数据行中没有的列不加载)
        /// </summary>
        /// <param name="dr">数据行</param>
        public void Load(DataRow dr)
        {
            if (dr.Table.Columns.Contains("ArriveTimeId")) ArriveTimeId = Common.GetInt(dr["ArriveTimeId"]);
            if (dr.Table.Columns.Contains("ArriveTimeNote")) ArriveTimeNote = Common.GetString(dr["ArriveTimeNote"]);
        }

        #endregion
    }
}
