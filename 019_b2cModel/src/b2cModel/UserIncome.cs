using System.Data;
using SiteCommon;

namespace b2cModel
{
    /// <summary>
    /// 用户收入
    /// </summary>
    public class UserIncome
    {
        #region 属性

        /// <summary>
        /// 收入ID
        /// </summary>
        public int IncomeId { get; set; }

        /// <summary>
        /// 收入名称
        /// </summary>
        public string IncomeName { get; set; }

        #endregion

        #region 方法

        /// <summary>
        /// 从数据行加载(数据行中没有的列不加载)
        /// </summary>
        /// <param name="dr">数据行</param>
        public void Load(DataRow dr)
        {
            if (dr.Table.Columns.Contains("IncomeId")) IncomeId = Common.GetInt(dr["IncomeId"]);
            if (dr.Table.Columns.Contains("IncomeName")) IncomeName = Common.GetString(dr["IncomeName"]);
        }

        #endregion
    }
}
