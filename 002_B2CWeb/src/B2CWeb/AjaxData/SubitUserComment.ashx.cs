/*
 * Accepts a product comment from the browser, gated by two checks in order. First the visitor must
 * be logged in according to UserLoginBL.Instance. Then OrderGoodsInfoBL.CheckUserOrderThisGoods
 * must confirm an order for the goods id. Only then is a UserComment built from the form fields
 * and the session user id and saved through UserCommentBL.Add, whose status string is returned.
 * Each failed check writes its own Chinese refusal text instead.
 */
using System.Web;
using System.Web.Services;
using b2cWebBLL;
using b2cCommon;
using b2cModel;
namespace b2cWeb.AjaxData
{
    /// <summary>
    /// SubitUserComment 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class SubitUserComment : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            string result="";
           bool isLogin= UserLoginBL.Instance.IsLogin();
            if (isLogin)
            {
                // ToString is called on these two form values directly, so the request must carry
                // CommentContent and Title whenever the user is logged in.
                string commentContent = context.Request.Form["CommentContent"].ToString();
                string title = context.Request.Form["Title"].ToString();
                int goodsId = SiteCommon.Common.GetInt(context.Request.Form["goodsId"]);
                int rank = SiteCommon.Common.GetInt(context.Request.Form["rank"]);

                OrderGoodsInfoBL bllorderGoods = new OrderGoodsInfoBL();
               
                bool b = bllorderGoods.CheckUserOrderThisGoods(goodsId);
                if (b)
                {
                    UserCommentBL bl = new UserCommentBL();
                    UserComment userComment = new UserComment();
                    userComment.CommentContent = commentContent;
                    userComment.Title = title;
                    // The author id comes from the login session, not from any form field.
                    userComment.UserId = UserLoginBL.Instance.UserId;
                    userComment.GoodsId = goodsId;
                    userComment.Rank = rank;
                    result = bl.Add(userComment);
                }
                else
                {
                    result = "未购买,不能评论!";
                }
            }
            else
            {
                result = "未登录,不能评论!";
            }
            context.Response.Write(result);        
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
