/*
 * User comment operations: adding a comment, per-type comment counts for a user, paged comments by
 * user and type or by goods, and the newest comments for one user or for everyone. Each method
 * forwards to one shared data-access object after at most a few guard checks. Results come back as
 * a status string, with data in out parameters. The guards reject only zero or too-small ids and
 * page values, and they leave the out parameters at 0 or null.
 */
using System.Collections.Generic;
using b2cCommon;
using b2cModel;

namespace b2cWebBLL
{
    public class UserCommentBL
    {
	   	private  b2cWebDAL.UserCommentDA myUserCommentDA = new b2cWebDAL.UserCommentDA();

        ///<summary>
        /// 增加评论
        ///</summary>
        ///<param name="userComment"></param>
        ///<returns></returns>
        public string Add(UserComment userComment)
        {
            // No checks are made here; whatever the data layer accepts or rejects is returned.
            return myUserCommentDA.Add(userComment);
        }

        /// <summary>
        /// 获取用户评论的统计信息
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="myGoodsTypeList"></param>
        /// <returns></returns>
        public string GetUserCommentCountByuserId(int userId,out List<GoodsType> myGoodsTypeList)
        {
            myGoodsTypeList = null;
            // userId is already an int, so this check rejects only 0; negative ids reach the data
            // layer.
            if (SiteCommon.Common.GetInt(userId) == 0)
            {
                return "无法获取该用户评论或已被删除!";
            }
            return myUserCommentDA.GetUserCommentCountByuserId(userId, out myGoodsTypeList); 
        }

        /// <summary>
        /// 获取某一类型的评论
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="userId"></param>
        /// <param name="typeId"></param>
        /// <param name="recordCount"></param>
        /// <param name="commentList"></param>
        /// <returns></returns>
        public string GetUserCommentByUserIdAndTypeId(int pageIndex, int pageSize, int userId,int typeId, out int recordCount, out List<UserComment> commentList)
        {
            recordCount = 0;
            commentList = null;
           
       
            // Only zero is rejected for page index, page size and user id. Negative values and any
            // typeId pass through, so the base of the page index is set by the data layer.
            if (pageIndex == 0)
            {
                return "当前页面不存在或已被删除!";
            }

            if (pageSize == 0)
            {
                return "每页显示条数错误!";
            }

            if(userId == 0)
            {
                return "无法查询该用户的评论信息或信息已被删除!";
            }
            return myUserCommentDA.GetUserCommentByUserIdAndTypeId(pageIndex, pageSize, userId, typeId,out recordCount, out commentList);
        }

        /// <summary>
        /// 根据用户ID获取该用户评论的最新消息.number指定返回条数.
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="number"></param>
        /// <param name="myList"></param>
        /// <returns></returns>
        public string GetNewComment(int userId,int number,out List<UserComment> myList)
        {
            myList = null;
            // Ids below 1 are rejected here, which is stricter than the zero-only checks above;
            // number is not checked.
            if (userId < 1)
            {
                return "用户ID错误";
            }

            return myUserCommentDA.GetNewComment(userId, number, out myList);
        }
        /// <summary>
        /// 获取最新的所有用户评论
        /// </summary>
        /// <param name="number"></param>
        /// <param name="myCommentList"></param>
        /// <returns></returns>
        public string GetAllNewComment(int number,out List<UserComment>myCommentList)
        {
            // number is passed on without any check.
            myCommentList = null;
            return myUserCommentDA.GetAllNewComment(number, out myCommentList);


        }
        /// <summary>
        /// 商品评论
        /// </summary>
        /// <param name="pageIndex">当前页</param>
        /// <param name="pageSize">页数</param>
        /// <param name="goodsId">商品ID</param>
        /// <param name="recordCount">记录数</param>
        /// <param name="commentList">list集合</param>
        /// <returns>错误信息</returns>
        public string GetUserCommentByGoodsId(int pageIndex,int pageSize,int goodsId,out int recordCount,out List<UserComment> commentList)
        {
            // There are no guards here: page values and goods id go straight through, and the out
            // values are set only by the data layer.
            return myUserCommentDA.GetUserCommentByGoodsId(pageIndex, pageSize, goodsId,out recordCount,out commentList);
        }
    }
}
