/*
 * Lists OrderGoodsInfo records a page at a time through OrderGoodsInfoBL.GetPagingGoodsList, with
 * the pager's current index and page size. Both the load and the page-change handler call
 * getGoodslist, so the repeater always reflects AspNetPager1's current index.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using b2cWebBLL;
using b2cCommon;
using b2cModel;
using Wuqi.Webdiyer;
namespace b2cWeb.user
{
    public partial class MyGoodsList : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            getGoodslist();
        }
        /// <summary>
        /// 商品展示列表
        /// </summary>
        private void getGoodslist()
        {
            OrderGoodsInfoBL bl = new OrderGoodsInfoBL();
            List<OrderGoodsInfo> ugcList = new List<OrderGoodsInfo>();
            string result = "";
            int count=0;
            // Here the out parameters are the count first and then the list, the reverse of the
            // order used by GoodsCollectionBL's paging call.
            result = bl.GetPagingGoodsList(AspNetPager1.CurrentPageIndex, AspNetPager1.PageSize, out count, out ugcList);
            if (result.Equals(def.SUCCESS))
            {
                if (ugcList.Count != 0)
                {
                    AspNetPager1.RecordCount = count;
                    repGoodsList.DataSource = ugcList;
                    repGoodsList.DataBind();

                }
                else
                {
                    // On an empty result RecordCount is left unset; the pager is hidden and
                    // divShow is shown instead.
                    AspNetPager1.Visible = false;
                    divShow.Visible = true;
                }
            }
        }
        protected void aspNetpagerchanging(object sender, PageChangingEventArgs e)
        {
            AspNetPager1.CurrentPageIndex = e.NewPageIndex;
            getGoodslist();
        }
    }
}
