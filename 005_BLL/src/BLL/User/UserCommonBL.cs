/*
 * Business layer for product evaluations that forwards every call unchanged to a UserCommentDA
 * created per instance. It returns that class's string result and out values exactly as they come
 * back.
 */
using System.Collections.Generic;
using SQLServerDAL;
using Model;

namespace BLL
{
	public class UserCommonBL
	{
		/// <summary>
		/// Each UserCommonBL owns its own UserCommentDA, and this class keeps no other state.
		/// </summary>
		private UserCommentDA dal = new UserCommentDA();

		public string Add(Model.COMMODITY_EVAL _Eval)
		{
			return dal.Add(_Eval);
		}

		#region 检查用户是否购买此商品
		public bool CheckUserOrderThisGoods(string userId, string goodsId)
		{
			return dal.CheckUserOrderThisGoods(userId, goodsId);
		}
		#endregion

		#region 查询某商品的用户评论
		/// <summary>
		/// recordCount and commentList are set only by the DAL call. This layer does not check
		/// pageIndex, pageSize or goodsId.
		/// </summary>
		public string GetUserCommentByGoodsId(int pageIndex, int pageSize,string goodsId, out int recordCount, out List<Model.COMMODITY_EVAL> commentList)
		{
			return dal.GetUserCommentByGoodsId(pageIndex, pageSize, goodsId, out recordCount, out commentList);
		}
		#endregion

		#region 查询某用户的(分页)评论
		public string GetUserCommentByUserIdAndTypeId(int pageIndex, int pageSize,string userId, out int recordCount, out List<Model.COMMODITY_EVAL> commentList)
		{
			return dal.GetUserCommentByUserIdAndTypeId(pageIndex, pageSize, userId, out recordCount, out commentList);
		}
		#endregion

		#region 查询所有评论
		public string GetAllComment(int pageIndex, int pageSize, out int recordCount, out List<Model.COMMODITY_EVAL> commentList)
		{
			return dal.GetAllComment(pageIndex, pageSize, out recordCount, out commentList);
		}
		#endregion

		#region 管理员评价
		/// <summary>
		/// addjf and show are passed on without any range check here.
		/// </summary>
		public string UserCommentEdit(int commentId, decimal addjf, int show)
		{
			return dal.UserCommentEdit(commentId, addjf, show);
		}
		#endregion

		#region 根据评论Id获得评论实体
		public string getUserCommentById(int commentId ,out Model.COMMODITY_EVAL myUserComment)
		{
			return dal.getUserCommentById(commentId,out myUserComment);
		}
		#endregion
	}
}
