using System.Data;
using SiteCommon;

namespace b2cModel
{
    /// <summary>
    /// 用户职业
    /// </summary>
    public class UserVocation
    {
        #region 属性

        /// <summary>
        /// 职业ID
        /// </summary>
        public int VocationId { get; set; }

        /// <summary>
        /// 职业名称
        /// </summary>
        public string VocationName { get; set; }

        #endregion

        #region 方法

        /// <summary>
        /// 从数据行加载(数据行中没有的列不加载)
        /// </summary>
        /// <param name="dr">数据行</param>
        public void Load(DataRow dr)
        {
            if (dr.Table.Columns.Contains("VocationId")) VocationId = Common.GetInt(dr["VocationId"]);
            if (dr.Table.Columns.Contains("VocationName")) VocationName = Common.GetString(dr["VocationName"]);
        }

        #endregion
    }
}
