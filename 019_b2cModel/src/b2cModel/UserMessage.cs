using System;

namespace b2cModel
{
    /// <summary>
    /// 用户留言
    /// </summary>
    public class UserMessage
    {
        #region 属性

        /// <summary>
        /// 留言ID
        /// </summary>
        public int MessageId { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        public int GoodsId { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 留言内容
        /// </summary>
        public string MessageContent { get; set; }

        /// <summary>
        /// 用户IP
        /// </summary>
        public string UserIP { get; set; }

        /// <summary>
        /// 回复内容
        /// </summary>
        public string BackContent { get; set; }

        /// <summary>
        /// 显示标志
        /// </summary>
        public int ShowFlag { get; set; }

        /// <summary>
        /// 留言时间
        /// </summary>
        public DateTime AddTime
        {
            get { return _addTime; }
            set { _addTime = value; }
        }
        private DateTime _addTime = DateTime.Now;

        /// <summary>
        /// 留言用户
        /// </summary>
        public UserInfo MyUserInfo { get; set; }

        /// <summary>
        /// 留言商品
        /// </summary>
        public GoodsInfo MyGoodsInfo { get; set; }

        #endregion
    }
}
