/*
 * Lists ordered goods one page at a time through an AspNetPager control, whose current index and
 * page size are sent to OrderGoodsInfoBL.GetPagingGoodsList. Page_Load loads a page on every
 * request. When the pager changes page, the handler sets the new index and loads again.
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
    public partial class MyOrderProductList : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            getGoodsInfoList();
        }
        /// <summary>
        /// 自定義分頁控件客戶端事件
        /// </summary>
        protected void aspNetpagerchanging(object sender, PageChangingEventArgs e)
        {
            // Page_Load has already bound the old page on this postback, so the new index must be
            // set before the second load.
            this.AspNetPager1.CurrentPageIndex = e.NewPageIndex;
            getGoodsInfoList();
        }



        private void getGoodsInfoList()
        {

            OrderGoodsInfoBL orderGoodsInfoBL = new OrderGoodsInfoBL();
            List<OrderGoodsInfo> orderGoodsList = new List<OrderGoodsInfo>();
            int count = 0;
            string res = "";
            res = orderGoodsInfoBL.GetPagingGoodsList(this.AspNetPager1.CurrentPageIndex, this.AspNetPager1.PageSize, out count, out orderGoodsList);
            if (res.Equals(b2cCommon.def.SUCCESS))
            {
                // An empty result hides the pager and shows divShow; RecordCount is set only when
                // there are rows.
                if (orderGoodsList.Count != 0)
                {
                    this.AspNetPager1.RecordCount = count;
                    rep1.DataSource = orderGoodsList;
                    rep1.DataBind();
                }
                else
                {
                    this.AspNetPager1.Visible = false;
                    this.divShow.Visible = true;
                }
            }


        }
    }
}
