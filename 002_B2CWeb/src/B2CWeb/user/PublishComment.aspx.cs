/*
 * Posts a comment on a goods item. GoodsId and GoodsName come from the query string, and the name
 * is HTML-encoded into a label. On submit, the text choice in the hidden field is mapped to a
 * rank. The rank is combined with the title, content, current time and the user id from
 * UserLoginBL.Instance, and the comment is saved through UserCommentBL.Add. Success and the return
 * button both lead to MyOrderProductList.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using b2cWebBLL;
using b2cModel;
using SiteCommon;

namespace b2cWeb.user
{
    public partial class PublishComment : System.Web.UI.Page
    {
        private int GoodsId;
        protected void Page_Load(object sender, EventArgs e)
        {
            // GoodsId is re-read on each load, including the postback that runs Comment_Click, so
            // it relies on the form posting back to the same URL with its query string.
            GoodsId = Common.CheckNum(Request.QueryString["GoodsId"]);
            string GoodsName = Request.QueryString["GoodsName"];
            this.lblGoodsName.Text = HttpUtility.HtmlEncode(GoodsName);
        }
        protected void Comment_Click(object sender, EventArgs e)
        {
            int UserId = UserLoginBL.Instance.UserId;
            UserComment comment = new UserComment();
            string userInfo = hiddenInfo.Value;
            // Five fixed labels map to ranks, from "讨厌" as 1 to "非常喜欢" as 5; any other value,
            // including an empty field, leaves rank at 0.
            int rank = 0;//值從1-5
            if (userInfo.Equals("讨厌"))
            { rank = 1; }
            else if (userInfo.Equals("不喜欢"))
            { rank = 2; }
            else if (userInfo.Equals("一般"))
            { rank = 3; }
            else if (userInfo.Equals("喜欢"))
            { rank = 4; }
            else if (userInfo.Equals("非常喜欢"))
            { rank = 5; }
            comment.Rank = rank;
            comment.UserId = UserId;
            comment.GoodsId = GoodsId;
            comment.CommentContent =this.txtCont.Text;
            comment.Title = this.title.Text;
            // AddTime is the server's local clock at the moment of posting.
            comment.AddTime = DateTime.Now;
            UserCommentBL userComment = new UserCommentBL();
            string res = "";
            res = userComment.Add(comment);
            if (res.Equals(b2cCommon.def.SUCCESS))
            {
                Response.Redirect("./MyOrderProductList.aspx");
            }
            else
            {

                Common.alert("发布失败");
            }
        }
        protected void return_Click(object sender, EventArgs e)
        {
            Response.Redirect("./MyOrderProductList.aspx");
        }
    }
}
