/*
 * Business layer for user messages that passes calls to a UserMessageDA held per instance. Only
 * the lookup by message id adds a check of its own. The paged queries return the DAL's string and
 * fill a record count and a message list through out parameters.
 */
using System;
using System.Collections.Generic;
using SQLServerDAL;
using Model;

namespace BLL
{
	public class UserMessageBL
	{
		private UserMessageDA dal = new UserMessageDA();
		public string UserMessageAdd(UserMessage userMessage)
		{
			return dal.UserMessageAdd(userMessage);
		}
        #region 查询分页的留言信息--按商品Id
        public string GetPagingMessageByGoodsId(int pageIndex, int pageSize,string goodsId, out int recordCount, out List<UserMessage> messageList)
        {
            // The out values get defaults first, and the DAL call then overwrites them with its
            // own out assignments.
            messageList = null;
            recordCount = 0;
            return dal.GetPagingMessageByGoodsId(pageIndex, pageSize, goodsId, out recordCount, out messageList);
        }
        #endregion

		#region 查询分页的留言信息
		public string GetPagingMessage(int pageIndex, int pageSize, string userId, out int recordCount, out List<UserMessage> messageList)
		{
			return dal.GetPagingMessage(pageIndex, pageSize, userId,out recordCount, out messageList);
		}
		#endregion

        #region 获得所有留言信息
        public string GetAllMessage(int pageIndex, int pageSize, out int recordCount, out  List<UserMessage> messageList)
        {
            recordCount = 0;
            messageList = null;
            return dal.GetAllMessage(pageIndex, pageSize, out recordCount, out messageList);
        }
        #endregion

        #region 根据留言Id获得留言实体
        public string getUserMessageByMessageId(string messageId, out UserMessage myUserMessage)
        {
            myUserMessage = null;
            // An empty id returns a fixed retry message without querying, and myUserMessage stays
            // null. A null id does not equal "" and goes on to the DAL.
            if (messageId == "")
            {
                return "获取失败,请重试!";
            }
            return dal.getUserMessageByMessageId(messageId, out myUserMessage);
        }
        #endregion

		#region 修改留言--管理员回复
		public string UserMessageEdit(int messageId, string backContent, string replayUser, DateTime rp_datetime, decimal addjf)
		{
			// Overload for an administrator reply. The reply text, replier, time and addjf are
			// forwarded unchecked.
			return dal.UserMessageEdit(messageId, backContent, replayUser, rp_datetime,addjf);
		}
		#endregion

		#region 修改显示状态
		public string UserMessageEdit(int messageId, int showflag, out  int rows)
		{
			// Overload for the display flag. rows receives whatever the DAL reports.
			return dal.UserMessageEdit(messageId, showflag, out rows);
		}

		#endregion

        
    }

}
