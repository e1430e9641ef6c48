/*
 * Builds the user home page from four independent lookups, each bound to its own repeater: goods
 * from GoodsCollectionBL, activities, the user's newest comments and the user's newest messages.
 * The comment and message lookups use the userId field, read from UserLoginBL.Instance when the
 * page object is created. A failed lookup leaves its repeater unbound. Only the activity lookup
 * reports a failure, through a startup alert script.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using b2cModel;
using b2cWebBLL;
using b2cCommon;
using SiteCommon;

namespace b2cWeb.user
{
    public partial class UserIndex : System.Web.UI.Page
    {
        /// <summary>
        /// Initialized with the page object, before Page_Load, so it reflects the login state at
        /// that point of the request.
        /// </summary>
        private int userId = UserLoginBL.Instance.UserId;

        protected int rpIndex = 0;
        protected List<UserMessage> messageList = new List<UserMessage>();
        protected void Page_Load(object sender, EventArgs e)
        {
             
            getGoods();
            getActivity();
            getQuestion();
            getComment();

        }
        private void getGoods()
        {
            string checkOut = "";
            GoodsCollectionBL goodsC = new GoodsCollectionBL();
            List<GoodsInfo> goodsList = new List<GoodsInfo>();
            checkOut = goodsC.GetGoodsByOOS(out goodsList);
            if (checkOut.Equals(def.SUCCESS))
            {
                // The goods and activity repeaters are bound only when the list has rows; comments
                // and messages are bound even when empty.
                if (goodsList.Count != 0)
                {
                    this.repGoodsAwork.DataSource = goodsList;
                    this.repGoodsAwork.DataBind();
                }
            }
        }
        /// <summary>
        /// 獲得活動
        /// </summary>
        private void getActivity()
        {
            string checkOut = "";
            List<ActivityInfo> activityList = new List<ActivityInfo>();
            ActivityInfoBL activityinfobl = new ActivityInfoBL();
            checkOut = activityinfobl.GetActivityList(out activityList);
            if (checkOut.Equals(def.SUCCESS))
            {
                if (activityList.Count != 0)
                {
                    this.repGoodsActivity.DataSource = activityList;
                    this.repGoodsActivity.DataBind();
                }
            }
            else
            {
                // Because the script is registered under the key "key", a second registration
                // under that key in the same request is ignored.
                this.Page.RegisterStartupScript("key", "<script>alert('获取活动信息失败')</script>");
            }
        }
        /// <summary>
        /// 獲取用户評論
        /// </summary>
        private void getComment()
        {
            UserCommentBL userComment = new UserCommentBL();
            string res = "";
            List<UserComment> listComment = new List<UserComment>();
            res = userComment.GetNewComment(userId, 3, out listComment);
            if (res.Equals(def.SUCCESS))
            {
                this.repGoodsComment.DataSource = listComment;
                this.repGoodsComment.DataBind();
            }
        }
        /// <summary>
        /// 獲得最新留言
        /// </summary>

        private void getQuestion()
        {

            UserMessageBL usermessageBL = new UserMessageBL();
            string res = "";
            // The result goes into the messageList field rather than a local, so the field holds
            // the newest messages after load.
            res = usermessageBL.GetNewMessage(userId, out messageList);
            if (res.Equals(def.SUCCESS))
            {
                this.repGoodsQuestion.DataSource = messageList;
                this.repGoodsQuestion.DataBind();
                
            }
        }
    }
}
