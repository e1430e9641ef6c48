namespace b2cModel
{
    /// <summary>
    /// 商品属性
    /// </summary>
    public class GoodsAttribute
    {
        #region 属性

        /// <summary>
        /// 属性名称
        /// </summary>
        public string AttrName { get; set; }

        #endregion
    }
}
