namespace b2cModel
{
    /// <summary>
    /// 文章类型
    /// </summary>
    public class ArticleType
    {
        #region 属性

        /// <summary>
        /// 类型名称
        /// </summary>
        public string TypeName { get; set; }

        #endregion
    }
}
