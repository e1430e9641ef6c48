// 代替第三方分页控件 Wuqi.Webdiyer.AspNetPager (AspNetPager.dll)：
// 以本项目的 SiteCommon.CutPageBar 实现翻页，只提供页面用到的成员。
using System;
using System.ComponentModel;
using SiteCommon;

namespace Wuqi.Webdiyer
{
    /// <summary>
    /// 翻页事件参数
    /// </summary>
    public class PageChangingEventArgs : CancelEventArgs
    {
        private int _newPageIndex;
        public PageChangingEventArgs(int newPageIndex)
        {
            _newPageIndex = newPageIndex;
        }
        /// <summary>
        /// 要转到的页码
        /// </summary>
        public int NewPageIndex
        {
            get { return _newPageIndex; }
        }
    }

    /// <summary>
    /// 翻页事件委托
    /// </summary>
    public delegate void PageChangingEventHandler(object src, PageChangingEventArgs e);

    /// <summary>
    /// 分页控件
    /// </summary>
    public class AspNetPager : CutPageBar
    {
        #region 事件
        /// <summary>
        /// 翻页时发生
        /// </summary>
        public event PageChangingEventHandler PageChanging;

        public AspNetPager()
        {
            OnPageIndexChanged += new EventChangePageIndex(CutPageBar_PageIndexChanged);
            //翻页按钮图像放在站点根目录的 images 下
            BtnOk_Url = "~/images/btn_ok.gif";
            PrevPage_Url = "~/images/prev_page.gif";
            PrevPageDark_Url = "~/images/prev_page_dark.gif";
            NextPage_Url = "~/images/next_page.gif";
            NextPageDark_Url = "~/images/next_page_dark.gif";
        }

        private void CutPageBar_PageIndexChanged(object sender, ChangePageArgs e)
        {
            if (PageChanging != null)
            {
                PageChanging(this, new PageChangingEventArgs(e.PageIndex));
            }
        }
        #endregion

        #region 属性
        /// <summary>
        /// 当前页
        /// </summary>
        public int CurrentPageIndex
        {
            get { return PageIndex; }
            set { PageIndex = value; }
        }
        #endregion

        /// <summary>
        /// 按最后设置的每页记录数重算总页数
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            RecordCount = RecordCount;
            base.OnPreRender(e);
        }
    }
}
