using System;

namespace b2cModel
{
    /// <summary>
    /// 用户评论
    /// </summary>
    public class UserComment
    {
        #region 属性

        /// <summary>
        /// 评论ID
        /// </summary>
        public int CommentId { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        public int GoodsId { get; set; }

        /// <summary>
        /// 评分(1-5)
        /// </summary>
        public int Rank { get; set; }

        /// <summary>
        /// 用户IP
        /// </summary>
        public string UserIP { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 评论内容
        /// </summary>
        public string CommentContent { get; set; }

        /// <summary>
        /// 显示标志
        /// </summary>
        public int ShowFlag { get; set; } = 1;

        /// <summary>
        /// 评论时间
        /// </summary>
        public DateTime AddTime
        {
            get { return _addTime; }
            set { _addTime = value; }
        }
        private DateTime _addTime = DateTime.Now;

        /// <summary>
        /// 评论用户
        /// </summary>
        public UserInfo MyUserInfo { get; set; }

        /// <summary>
        /// 评论商品
        /// </summary>
        public GoodsInfo MyGoodsInfo { get; set; }

        #endregion
    }
}
