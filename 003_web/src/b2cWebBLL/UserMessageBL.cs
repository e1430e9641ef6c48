using System.Collections.Generic;
using b2cModel;

namespace b2cWebBLL
{
    /// <summary>
    /// UserMessageBL 的摘要说明。
    /// </summary>
    public class UserMessageBL
    {
        private b2cWebDAL.UserMessageDA UMessageDA = new b2cWebDAL.UserMessageDA();

        /// <summary>
        /// 添加用户留言
        /// </summary>
        /// <param name="userMessage">用户留言</param>
        /// <returns>同错误信息</returns>
        public string UserMessageAdd(UserMessage userMessage)
        {
            // Title and MessageContent must not be null, or ToString throws. An empty string
            // returns a message instead.
            if (userMessage.Title.ToString().Length < 1)
            {
                return "留言标题太短";
            }
            if (userMessage.MessageContent.ToString().Length < 1)
            {
                return "留言内容太短";
            }
            // Only the length checks above run before the data layer.
            return this.UMessageDA.UserMessageAdd(userMessage);
        }

        /// <summary>
        /// 获取分页的用户信息
        /// </summary>
        /// <param name="pageIndex">当前页数索引</param>
        /// <param name="pageSize">当前页的用户数</param>
        /// <param name="userId">任意 获取该用户的问题信息为空则获取所有问题消息</param>
        /// <param name="recordCount">返回所有用户消息的数目</param>
        /// <param name="messageList">返回消息List</param>
        /// <returns>错误消息</returns>
        public string GetPagingMessage(int pageIndex, int pageSize, int userId, out int recordCount, out List<UserMessage> messageList)
        {
            // No argument checks; all paging values go straight to the data layer.
            return this.UMessageDA.GetPagingMessage(pageIndex, pageSize, userId, out recordCount, out messageList);
        }

        /// <summary>
        /// 获取指定数量的最新留言
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <param name="myList">返回的总记录数</param>
        /// <returns>返回错误信息</returns>
        public string GetNewMessage(int userId, out List<UserMessage> myList)
        {
            // myList is set before the call, so it is assigned even if the call throws.
            myList = null;
            return this.UMessageDA.GetNewMessage(userId, out myList);
        }
        /// <summary>
        /// 获取商品问题信息
        /// </summary>
        /// <param name="pageIndex">当前页</param>
        /// <param name="pageSize">页数</param>
        /// <param name="goodsId">商品ID</param>
        /// <param name="recordCount">记录数</param>
        /// <param name="messageList">集合</param>
        /// <returns>错误信息</returns>
        public string GetPagingMessageByGoodsId(int pageIndex, int pageSize,int goodsId,out int recordCount, out List<UserMessage> messageList)
        {
            // No checks here; goodsId and paging values pass through unchanged.
            return this.UMessageDA.GetPagingMessageByGoodsId(pageIndex, pageSize,goodsId, out recordCount, out messageList); 
        }
    }
}
