/*
 * Returns one page of comments for a goods id as JSON text. The first object carries the total
 * RecordCount and is followed by one object per comment. PageIndex and PageSize come from the
 * posted form and fall back to page 1 and 5 items. When the business layer does not return
 * def.SUCCESS, its message string is written as the response instead. Free-text fields pass
 * through EncodeText before being placed inside quotes.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using b2cWebBLL;
using b2cCommon;
using b2cModel;
using System.Text;

namespace b2cWeb.AjaxData
{
    /// <summary>
    /// 接收請求並響應用戶評論
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class UserCommentHandler : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            string sb;

            UserCommentBL userBL = new UserCommentBL();

            // 接受ajax傳來的參數
            int currentPageIndex = SiteCommon.Common.GetInt(context.Request.Form["PageIndex"], 1);//第幾頁
            int pageSize = SiteCommon.Common.GetInt(context.Request.Form["PageSize"], 5);//每頁的條數
            int GoodsId = SiteCommon.Common.GetInt(context.Request.Form["goodsId"]);//商品ID
            int count = 0;
            List<UserComment> userComment = null;
	
            string result = userBL.GetUserCommentByGoodsId(currentPageIndex, pageSize,GoodsId, out count, out userComment);
            if (result.Equals(def.SUCCESS))
            {
                StringBuilder sbCount = new StringBuilder();
                // The count object always opens the array, so the client reads element 0 as the
                // total and the rest as comments; a page with no comments still yields
                // "[{\"RecordCount\":n}]".
                sbCount.Append("[{\"RecordCount\":" + count + "}");
                for (int i = 0; i < userComment.Count; i++)
                {
                    // AddTime and CommentId are written as quoted strings without encoding and
                    // Rank as a bare number; AppendLine puts a newline after each object, which
                    // JSON parsers accept as whitespace.
                    sbCount.AppendLine(",{\"UserName\":\"" + EncodeText(userComment[i].MyUserInfo.UserName) + "\", \"AddTime\":\"" + userComment[i].AddTime + "\",\"CommentContent\":\"" + EncodeText(userComment[i].CommentContent) + "\",\"CommentId\":\"" + userComment[i].CommentId + "\",\"Rank\":" + userComment[i].Rank+",\"Title\":\"" + EncodeText(userComment[i].Title) + "\" }");
                }
                sbCount.Append("]");
                sb = sbCount.ToString();

            }
            else
            {
                sb = result.ToString();
            }
            context.Response.Write(sb);

        }

        /// <summary>
        /// HTML encoding runs first so markup in a name or comment shows as text once the client
        /// inserts it into the page; JavaScript encoding then escapes any quotes and backslashes so
        /// the result stays a valid JSON string.
        /// </summary>
        private static string EncodeText(string text)
        {
            return HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(text));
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
