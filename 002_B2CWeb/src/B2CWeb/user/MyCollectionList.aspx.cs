/*
 * Shows the user's goods collection one page at a time. getAsppagelist asks GoodsCollectionBL for
 * the page selected in AspNetPager1, binds the records to rep1 and gives the pager the total
 * count. It runs on every load, on each page change and after a successful delete. When a page
 * comes back empty, the pager is hidden and divShow is shown.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Wuqi.Webdiyer;
using b2cWebBLL;
using b2cCommon;
using b2cModel;
namespace b2cWeb.user
{
    public partial class MyCollectionList : System.Web.UI.Page
    {
        GoodsCollectionBL bl = new GoodsCollectionBL();

        protected void Page_Load(object sender, EventArgs e)
        {
            // This also runs on postbacks, so a page change first binds the old page index here
            // and then binds again with the new index in aspNetpagerchanging.
            getAsppagelist();
        }
        //翻页
        protected void aspNetpagerchanging(object sender, PageChangingEventArgs e)
        {
            AspNetPager1.CurrentPageIndex = e.NewPageIndex;
            getAsppagelist();
        }

        private void getAsppagelist()
        {
            int count = 0;
            List<GoodsCollection> ugcList = new List<GoodsCollection>();
            GoodsCollection goodsCollection = new GoodsCollection();
            string result = "";
            // The business layer fills both the page's records and the total count. If the status
            // is not def.SUCCESS, nothing is bound and the pager is left as it was.
            result = bl.GetPagingGoodsList(AspNetPager1.CurrentPageIndex, AspNetPager1.PageSize, out  ugcList, out count);
            if (result.Equals(def.SUCCESS))
            {
                if (ugcList.Count != 0)
                {
                    AspNetPager1.RecordCount = count;
                    rep1.DataSource = ugcList;
                    rep1.DataBind();                    
                }
                else
                {
                    AspNetPager1.RecordCount = count;
                    rep1.DataSource = ugcList;
                    rep1.DataBind();

                    AspNetPager1.Visible = false;
                    divShow.Visible = true;

                }

            }
        }

        //删除
        protected void del_command(object sender, CommandEventArgs e)
        {
            // CommandName is parsed as the integer id that is passed to bl.Delete; non-numeric
            // text makes Convert.ToInt32 throw.
            int del_Sql = Convert.ToInt32(e.CommandName);
            string result = "";
            result = bl.Delete(del_Sql);
            if (result.Equals(def.SUCCESS))
            {
                // After a successful delete the list is reloaded so the removed row disappears.
                // The message is a script placed into lblInfo, which runs when the page renders.
                lblInfo.Text = "<script>alert('删除成功！')</script>";
                this.getAsppagelist();
            }
            else
            {
                lblInfo.Text = "<script>alert('删除失败！')</script>";
            }
        }
    }
}
