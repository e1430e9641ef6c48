namespace b2cModel
{
    /// <summary>
    /// 邮政编码
    /// </summary>
    public class PostalCode
    {
        #region 属性

        /// <summary>
        /// 邮编ID
        /// </summary>
        public int PostalCodeId { get; set; }

        /// <summary>
        /// 邮政编码
        /// </summary>
        public string PostalCodeNo { get; set; }

        #endregion
    }
}
