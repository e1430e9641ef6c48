namespace b2cModel
{
    /// <summary>
    /// 会员等级
    /// </summary>
    public class UserRank
    {
        #region 属性

        /// <summary>
        /// 等级名称
        /// </summary>
        public string RankName { get; set; }

        /// <summary>
        /// 折扣(百分比)
        /// </summary>
        public int Discount { get; set; }

        #endregion
    }
}
