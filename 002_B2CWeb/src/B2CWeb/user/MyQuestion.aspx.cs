/*
 * Shows the signed-in user's messages page by page. The user id from UserLoginBL.Instance, plus
 * the AspNetPager index and page size, go to UserMessageBL.GetPagingMessage, and the returned rows
 * are bound to rep1. A page change sets the new index and reloads.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using b2cWebBLL;
using b2cModel;
using Wuqi.Webdiyer;

namespace b2cWeb.user
{
    public partial class MyQuestion : System.Web.UI.Page
    {
        protected int rpIndex = 0;
        /// <summary>
        /// Replaced by the out list from GetPagingMessage on each load.
        /// </summary>
        protected List<UserMessage> messageList = new List<UserMessage>();
        protected void Page_Load(object sender, EventArgs e)
        {
            getUserMessage();
        }
        /// <summary>
        /// 獲得Message
        /// </summary>
        private void getUserMessage()
        {

            int userId = UserLoginBL.Instance.UserId;
            UserMessageBL userMessageBL = new UserMessageBL();
            string res = "";
            int count = 0;
            res = userMessageBL.GetPagingMessage(this.AspNetPager1.CurrentPageIndex, this.AspNetPager1.PageSize, userId, out count, out messageList);
            if (res.Equals(b2cCommon.def.SUCCESS))
            {
                
                // With no messages the pager is hidden and divShow is shown; the total count
                // reaches the pager only when rows exist.
                if (messageList.Count != 0)
                {
                    this.AspNetPager1.RecordCount = count;
                    rep1.DataSource = messageList;
                    rep1.DataBind();
                }
                else
                {
                    this.divShow.Visible = true;
                    this.AspNetPager1.Visible = false;
                }


            }
        }
        /// <summary>
        ///  自定義分頁控件客戶端事件
        /// </summary>
        protected void aspnetpager_pagechanging(object sender, PageChangingEventArgs e)
        {
            // Page_Load runs first on the postback with the old index, so this second load is what
            // shows the requested page.
            this.AspNetPager1.CurrentPageIndex = e.NewPageIndex;
            getUserMessage();
        }
    }
}
