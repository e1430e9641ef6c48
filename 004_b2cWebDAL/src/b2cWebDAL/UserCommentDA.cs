/*
 * Stores and reads user comments on goods items. Add writes a comment through the UserCommentAdd
 * stored procedure. The two paging methods call GetPagingRecordIndex with a joined FROM clause, a
 * condition string and a sort column. GetNewComment and GetAllNewComment read the latest comments
 * with TOP queries, and GetUserCommentCountByuserId reads per-goods-type counts from a stored
 * procedure. The SQL built here always filters on ShowFlag=1, and each method returns a status
 * string compared against def.SUCCESS, mapping columns by hand with Common.GetInt, GetString and
 * GetDateTime.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using SiteCommon;
using b2cModel;
using b2cWebDAL;
using b2cWebDAL.Procedure;
using b2cCommon;

namespace b2cWebDAL
{
    public class UserCommentDA
    {
        public string Add(UserComment userComment)
        {

            int count;
            SqlParameter prmReturn = new SqlParameter("@ReturnValue", SqlDbType.NVarChar, 10);
            prmReturn.Direction = ParameterDirection.Output;
            SqlParameter[] parameters ={
                                          new SqlParameter("@UserId",userComment.UserId),
                                          new SqlParameter("@GoodsId",userComment.GoodsId),
                                          new SqlParameter("@Rank",userComment.Rank),
                                          new SqlParameter("@UserIP",userComment.UserIP),
                                          new SqlParameter("@Title",userComment.Title),
                                          new SqlParameter("@CommentContent",userComment.CommentContent),
                                          new SqlParameter("@ShowFlag",userComment.ShowFlag),
                                          new SqlParameter("@AddTime",userComment.AddTime),
                                          prmReturn
                                      };
            string ret = SqlManager.MySqlHelper.ExecNonSP("UserCommentAdd", parameters, out count);
            if (ret.Equals(def.SUCCESS))
            {
                return prmReturn.Value.ToString();
            }
            else
            {
                return ret;

            }
        }

        /// <summary>
        /// Pages visible comments joined with the author's UserName and the goods item's GoodsName,
        /// lowest CommentId first.
        /// </summary>
        public string GetUserCommentByUserIdAndTypeId(int pageIndex, int pageSize, int userId, int typeId, out int recordCount, out List<UserComment> commentList)
        {
            DataTable dt;
            commentList = null;
            recordCount = 0;
            string from = "UserComment" + " " + " AS C inner join UserInfo" + " " + " AS U " +
                          " on C.UserId=U.UserId " + "  " + " inner join GoodsInfo AS G on C.GoodsId=G.GoodsId";
            string attribute = "C.*,U.UserName,G.GoodsName";
            string condition = "and" + " " + " ShowFlag=1";
            // A userId or typeId of 0 leaves that filter out. With userId 7 and typeId 3 both
            // clauses are appended, which restricts the page to user 7's comments on goods of type
            // 3.
            if (userId != 0)
            {
                condition = condition + " and C.UserId= " + userId;
            }
            if (typeId != 0)
            {
                condition += " and G.TypeId=" + typeId + "";

            }
            string sortColumns = "C.CommentId";
            string sortType = "ASC";
            var ret = SqlManager.MySqlHelper.GetPagingRecordIndex(pageIndex, pageSize, from, attribute, condition, sortColumns, sortType, out recordCount, out dt);
            if (ret.Equals(def.SUCCESS))
            {
                commentList = new List<UserComment>(dt.Rows.Count);
                foreach (DataRow dr in dt.Rows)
                {
                    var comment = new UserComment();

                    // Columns are copied one by one rather than through Load, and the nested
                    // UserInfo and GoodsInfo each hold only the joined name.
                    comment.CommentId = Common.GetInt(dr["CommentId"]);
                    comment.Rank = Common.GetInt(dr["Rank"]);
                    comment.UserIP = Common.GetString(dr["UserIP"]);
                    comment.Title = Common.GetString(dr["Title"]);
                    comment.CommentContent = Common.GetString(dr["CommentContent"]);
                    comment.ShowFlag = Common.GetInt(dr["ShowFlag"]);
                    comment.GoodsId = Common.GetInt(dr["GoodsId"]);
                    if (dr["AddTime"] != null)
                    {
                        comment.AddTime = Common.GetDateTime(dr["AddTime"]);
                    }
                    var userinfo = new UserInfo();
                    userinfo.UserName = Common.GetString(dr["UserName"]);
                    comment.MyUserInfo = userinfo;
                    var goods = new GoodsInfo();
                    goods.GoodsName = Common.GetString(dr["GoodsName"]);
                    comment.MyGoodsInfo = goods;
                    commentList.Add(comment);

                }
            }
            return ret;
        }

        /// <summary>
        /// Builds one GoodsType for each row returned by UserCommentCountByUserIdForGoodsType,
        /// taking typeName, typeId, and the Number column as CommentCount.
        /// </summary>
        public string GetUserCommentCountByuserId(int userId, out List<GoodsType> myGoodsTypeList)
        {
            // The list is created before the call, so the caller receives a list rather than null
            // when the procedure fails or throws.
            myGoodsTypeList = new List<GoodsType>(10);
            SqlParameter prmReturn = new SqlParameter("@ReturnValue", SqlDbType.VarChar, 10);
            prmReturn.Direction = ParameterDirection.Output;
            SqlParameter[] parameters ={
                                           new SqlParameter("@UserId",userId),
                                           prmReturn
		                                   };
            SqlDataReader sdr = null;
            try
            {
                var ret = SqlManager.MySqlHelper.ExecReaderSP("UserCommentCountByUserIdForGoodsType", parameters, out sdr);
                if (ret.Equals(def.SUCCESS))
                {
                    while (sdr.Read())
                    {
                        var goodTypeInfo = new GoodsType();
                        goodTypeInfo.TypeName = Common.GetString(sdr["typeName"]);
                        goodTypeInfo.TypeId = Common.GetInt(sdr["typeId"]);
                        goodTypeInfo.CommentCount = Common.GetInt(sdr["Number"]);
                        myGoodsTypeList.Add(goodTypeInfo);
                    }
                    sdr.Close();
                }
                else
                {
                    return ret;
                }
                return ret;


            }
            catch (Exception ex)
            {
                // Any exception from the call or the read is returned as its message in place of a
                // status string. Rows read before the exception stay in the list.
                return ex.Message;
            }
        }

        /// <summary>
        /// Reads one user's newest visible comments, up to number rows ordered by addtime
        /// descending, each with the commented goods item's name from the GoodsInfo join.
        /// </summary>
        public string GetNewComment(int userId, int number, out List<UserComment> myList)
        {
            SqlDataReader sdr = null;
            myList = new List<UserComment>(10);
            // Here U is the alias of UserComment, not of UserInfo. number goes straight into TOP,
            // so number 5 yields at most five comments.
            string strCmdText = "select top " + number + " U.*,G.goodsName from " +
                                " dbo.UserComment " + " as U " + " inner join dbo.GoodsInfo" +
                                " as G on U.goodsId=G.goodsId " + " where UserId=" + userId + "and ShowFlag=1 order by addtime desc";
            var mystr = SqlManager.MySqlHelper.ExecReaderSql(strCmdText, out sdr);
            if (mystr.Equals(def.SUCCESS))
            {
                while (sdr.Read())
                {
                    // Rank, ShowFlag and the author are not read here, and the goods name goes
                    // into a nested GoodsInfo.
                    var userComment = new UserComment();
                    userComment.CommentId = Common.GetInt(sdr["CommentId"]);
                    var goodInfo = new GoodsInfo();
                    goodInfo.GoodsName = Common.GetString(sdr["GoodsName"]);
                    userComment.MyGoodsInfo = goodInfo;
                    userComment.CommentContent = Common.GetString(sdr["CommentContent"]);
                    userComment.AddTime = Common.GetDateTime(sdr["AddTime"]);
                    userComment.GoodsId = Common.GetInt(sdr["GoodsId"]);
                    userComment.Title = Common.GetString(sdr["Title"]);
                    userComment.UserIP = Common.GetString(sdr["UserIP"]);
                    myList.Add(userComment);
                }
                sdr.Close();
            }
            else
            { return mystr; }
            return mystr;
        }

        /// <summary>
        /// Works like GetNewComment, but across all users and without the goods join, so this
        /// method leaves MyGoodsInfo unset.
        /// </summary>
        public string GetAllNewComment(int number, out List<UserComment> myCommentList)
        {
            SqlDataReader sdr = null;
            myCommentList = new List<UserComment>(10);
            // With number 10 the query becomes select top 10 * from dbo.UserComment where
            // ShowFlag=1 order by addtime desc.
            string strCmdText = "select top " + number + " * from dbo.UserComment where ShowFlag=1 " +
                                " order by addtime desc";
            var str = SqlManager.MySqlHelper.ExecReaderSql(strCmdText, out sdr);
            if (str.Equals(def.SUCCESS))
            {
                while (sdr.Read())
                {
                    var userComment = new UserComment();
                    userComment.CommentId = Common.GetInt(sdr["CommentId"]);
                    userComment.CommentContent = Common.GetString(sdr["CommentContent"]);
                    userComment.AddTime = Common.GetDateTime(sdr["AddTime"]);
                    userComment.GoodsId = Common.GetInt(sdr["GoodsId"]);
                    userComment.Title = Common.GetString(sdr["Title"]);
                    userComment.UserIP = Common.GetString(sdr["UserIP"]);
                    myCommentList.Add(userComment);

                }
                sdr.Close();
            }
            return str;
        }

        /// <summary>
        /// Pages the visible comments of one goods item, highest CommentId first, each with its
        /// author's UserName.
        /// </summary>
        public string GetUserCommentByGoodsId(int pageIndex, int pageSize, int goodsId, out int recordCount, out List<UserComment> commentList)
        {
            DataTable dt;
            // The list starts empty so that a failed query still hands back a list. On success it
            // is replaced by one sized to the page's rows.
            commentList = new List<UserComment>(20);

            recordCount = 0;
            string from = "UserComment" + " " + " AS C inner join" + "  " + " UserInfo" + " " + " AS U " +
                          " on C.UserId=U.UserId"+"";
            string attribute = "C.*,U.UserName";
            string condition = "C.ShowFlag=1";
            // A goodsId of 0 drops the goods filter and pages the visible comments of every goods
            // item.
            if (goodsId != 0)
            {
                condition = condition + " and C.goodsId= " + goodsId;
            }

            string sortColumns = "C.CommentId";
            string sortType = "DESC";
            // pageIndex and pageSize pass unchanged to GetPagingRecordIndex, which also fills
            // recordCount.
            var ret = SqlManager.MySqlHelper.GetPagingRecordIndex(pageIndex, pageSize, from, attribute, condition, sortColumns, sortType, out recordCount, out dt);
            if (ret.Equals(def.SUCCESS))
            {
                commentList = new List<UserComment>(dt.Rows.Count);
                foreach (DataRow dr in dt.Rows)
                {
                    var comment = new UserComment();

                    comment.CommentId = Common.GetInt(dr["CommentId"]);
                    comment.Rank = Common.GetInt(dr["Rank"]);
                    comment.UserIP = Common.GetString(dr["UserIP"]);
                    comment.Title = Common.GetString(dr["Title"]);
                    comment.CommentContent = Common.GetString(dr["CommentContent"]);
                    comment.ShowFlag = Common.GetInt(dr["ShowFlag"]);
                    if (dr["AddTime"] != null)
                    {
                        comment.AddTime = Common.GetDateTime(dr["AddTime"]);
                    }
                    var userinfo = new UserInfo();
                    userinfo.UserName = Common.GetString(dr["UserName"]);
                    comment.MyUserInfo = userinfo;
                    commentList.Add(comment);

                }

            }
            return ret;
        }
    }
}
