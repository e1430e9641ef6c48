namespace b2cModel
{
    /// <summary>
    /// 商品查询条件
    /// </summary>
    public class GoodsCondition
    {
        #region 属性

        /// <summary>
        /// 关键字
        /// </summary>
        public string Keyword
        {
            get { return _keyword; }
            set { _keyword = value; }
        }
        private string _keyword = "";

        /// <summary>
        /// 商品类型ID
        /// </summary>
        public int GoodsTypeId { get; set; }

        /// <summary>
        /// 分类ID
        /// </summary>
        public int CategoryId { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string GoodsName
        {
            get { return _goodsName; }
            set { _goodsName = value; }
        }
        private string _goodsName = "";

        /// <summary>
        /// 最高价格
        /// </summary>
        public decimal MaxPrice { get; set; }

        /// <summary>
        /// 最低价格
        /// </summary>
        public decimal MinPrice { get; set; }

        /// <summary>
        /// 新品天数
        /// </summary>
        public int NewlyDays { get; set; }

        #endregion
    }
}
