/*
 * Builds an ASP.NET Web Forms paging footer and raises an event when the user picks another page.
 * The footer is a one-row table: a previous image button, page-number links around a label for the
 * current page, a next image button and an optional go-to box. The page index, record count and
 * derived page count are kept in ViewState, so they survive postbacks; page size and image paths
 * are plain fields. Setting RecordCount recomputes the page count, and each click handler changes
 * PageIndex, then CellEvent clamps it into range and raises OnPageIndexChanged. Render rebuilds
 * the child controls, so the output shows the index chosen while events were handled, and
 * FilterData cuts the matching slice of rows out of a DataTable.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Runtime.CompilerServices;

namespace SiteCommon
{
    /// <summary>
    /// Event data carrying the page number that was picked; it is marked serializable because
    /// PageInfo stores an instance in ViewState.
    /// </summary>
    [Serializable]
    public class ChangePageArgs:EventArgs
    {
        public ChangePageArgs() { }
        private int _PageIndex;
        public int PageIndex
        {
            get{ return _PageIndex;}
            set{ _PageIndex=value;}
        }
    }

    public delegate void EventChangePageIndex(object sender,ChangePageArgs e);  
   /// <summary>
   /// 分页功能服务器页脚控件类
   /// </summary>   
    public class CutPageBar : WebControl, INamingContainer
    {
          //声明标准事件类型的变量

        private EventChangePageIndex _OnPageIndexChanged;
        /// <summary>
        /// Both accessors are marked Synchronized, so adding or removing a handler locks on this
        /// control instance while the delegate list changes.
        /// </summary>
        public event EventChangePageIndex OnPageIndexChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _OnPageIndexChanged +=value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _OnPageIndexChanged -=value;} 
        }
        //事件发布者
        public ChangePageArgs PageInfo
        {
            // Holds the last ChangePageArgs raised; it is null until OnChangePageIndex has stored
            // one and is carried across postbacks afterwards.
            get { return ViewState["PageInfo"] as ChangePageArgs; }
            set { ViewState["PageInfo"] = value; }
        }
        /// <summary>
        /// Stores the args in PageInfo before calling handlers, so a handler that reads PageInfo
        /// already sees the new page; with no subscribers only that record is kept.
        /// </summary>
        protected virtual void OnChangePageIndex(ChangePageArgs e)
        {
            this.PageInfo = e;
            if (_OnPageIndexChanged != null)
            {
                _OnPageIndexChanged(this, e);
            }
        }
        /// <summary>
        /// Stored in a field rather than ViewState, so it must be set on every request, and before
        /// RecordCount, because RecordCount's setter uses it to compute PageCount.
        /// </summary>
        public int PageSize
        {
            get { return _pageSize; }
            set { _pageSize = value; }
        }
        private int _pageSize = 10;
        /// <summary>
        /// 新增'当前页'的CSS类样式
        /// </summary>
        public string CurrPageCssClass
        {
            get { return currPageCssClass; }
            set { currPageCssClass = value; }
        }
        /// <summary>
        /// 数据总条数,返回int类型
        /// </summary>
        public int RecordCount
        {
            // Returns 0 when nothing has been stored yet.
            get { if (ViewState["RecordCount"] == null) return 0; else return (int)ViewState["RecordCount"]; } 
            // Assigning the count recomputes PageCount from the current PageSize at once; changing
            // PageSize later leaves PageCount as it was until RecordCount is assigned again.
            set { ViewState["RecordCount"] = value; DefaultPageInfo(); }
        }
        /// <summary>    
        /// 当前页
        /// </summary>
        public int PageIndex
        {
            // 1-based, and 1 on first load; the setter does no range check, which is left to
            // CellEvent.
            get { if (ViewState["PageIndex"] == null) return 1; else return (int)ViewState["PageIndex"]; }
            set { ViewState["PageIndex"] = value; }
        }
        public bool ShowCount
        {
            get { if (ViewState["ShowCount"] == null) return false; else return (bool)ViewState["ShowCount"]; }
            set { ViewState["ShowCount"] = value; }
        }
        public bool ShowBtnGo
        {
            // Returns true while nothing is stored, so the go-to box is shown unless switched off.
            get { if (ViewState["ShowBtnGo"] == null) return true; else return (bool)ViewState["ShowBtnGo"]; }
            set { ViewState["ShowBtnGo"] = value; if(ViewState["ShowBtnGo"]==null)ViewState["ShowBtnGo"] = true; }
        }
        /// <summary>
        /// 总页数
        /// </summary>
        protected int PageCount
        {
            // Written only by DefaultPageInfo, so it stays 0 until RecordCount has been set.
            get { if (ViewState["PageCount"] == null) return 0; else return (int)ViewState["PageCount"]; }
            set { ViewState["PageCount"] = value; }
        }
        /// <summary>
        /// 确定链接图像url
        /// </summary>
        public string BtnOk_Url
        {
            get { return _BtnOk_Url; }
            set 
            { 
                _BtnOk_Url = value;
                // A null or empty value puts the default path back; the other image URL setters
                // below follow the same rule.
                if(_BtnOk_Url == "" || _BtnOk_Url == null)
                {
                   _BtnOk_Url = "images/btn_ok.gif";
                }
            }
        }      
        /// <summary>
        /// 前一页星头图像url
        /// </summary>
        public string PrevPage_Url
        {
            get { return _PrevPage_Url; }
            set 
            { 
                _PrevPage_Url = value;
                if(_PrevPage_Url == "" || _PrevPage_Url == null)
                {
                   _PrevPage_Url = "images/prev_page.gif";
                }
            }
        }
        /// <summary>
        ///signifies the URI to the PrevPageDark image of the navigation button.
        /// </summary>
        public string PrevPageDark_Url
        {
            get { return _PrevPageDark_Url; }
            set 
            { 
                // This dimmed image replaces the Previous image while the first page is shown.
                _PrevPageDark_Url = value;
                if(_PrevPageDark_Url == "" || _PrevPageDark_Url == null)
                {
                   _PrevPageDark_Url = "images/prev_page_dark.gif";
                }
            }
        }
        /// <summary>
        ///signifies the URI to the NextPage image of the navigation button.
        /// </summary>
        public string NextPage_Url
        {
            get { return _NextPage_Url; }
            set 
            { 
                _NextPage_Url = value;
                if(_NextPage_Url == "" || _NextPage_Url == null)
                {
                   _NextPage_Url = "images/next_page.gif";
                }
            }
        }
        /// <summary>
        ///signifies the URI to the NextPageDark image of the navigation button.
        /// </summary>
        public string NextPageDark_Url
        {
            get { return _NextPageDark_Url; }
            set 
            { 
                // This dimmed image replaces the Next image while PageIndex equals PageCount.
                _NextPageDark_Url = value;
                if(_NextPageDark_Url == "" || _NextPageDark_Url == null)
                {
                   _NextPageDark_Url = "images/next_page_dark.gif";
                }
            }
        }
       /// <summary>
       /// 'Record Count'的CSS类样式
       /// </summary>
        public string RecordCountCssClass
        {
            get { return recordCountCssClass; }
            set { recordCountCssClass = value; }
        }
        /// <summary>
        /// Starting values for the image paths, used until a setter replaces them.
        /// </summary>
        private string _BtnOk_Url = "images/btn_ok.gif", _PrevPage_Url = "images/prev_page.gif", _PrevPageDark_Url ="images/prev_page_dark.gif"  , _NextPage_Url = "images/next_page.gif" ,_NextPageDark_Url= "images/next_page_dark.gif"  ;

        /// <summary>
        /// Child controls are created anew by every CreateControl run; these fields point at the
        /// latest instances, and c_Go_Click reads the posted text from c_PageIndex.
        /// </summary>
        private TextBox c_PageIndex;
        private ImageButton c_Next;
        private ImageButton c_Previ;
        private ImageButton c_Go;
        private string recordCountCssClass;
        private string currPageCssClass;

        /// <summary>
        /// 初始化分页控件各属性值
        /// </summary>
        private void DefaultPageInfo()
        {                     
            // A non-positive size is replaced by 10 so the division below never divides by zero.
            if (PageSize <= 0)
            {
                PageSize = 10;
            }
            if (PageSize > 0)
            {
                // Ceiling division done as integer quotient plus one when there is a remainder: 25
                // records at size 10 give 25/10 = 2, remainder 5, so 3 pages; 20 records give 2; 0
                // records give 0.
                PageCount = RecordCount % PageSize > 0 ? (int)Math.Floor(Convert.ToDouble(RecordCount / PageSize)) + 1 : (int)Math.Floor(Convert.ToDouble(RecordCount / PageSize));
            }
            else
            {
                PageIndex = 1;
                PageCount = 0;
            }
        }
      
        /// <summary>
        /// 点击页码切换时切换页脚显示样式
        /// </summary>
        private void CellEvent()
        {
            ChangePageArgs e;
            // Clamps into [1, PageCount]: 8 with 5 pages becomes 5, and 0 or below becomes 1. With
            // PageCount 0 the index goes to 0 and then to 1, so the raised event never carries
            // less than 1.
            if (PageIndex > PageCount || PageIndex <= 0)
            {
                if (PageIndex > PageCount)
                    PageIndex = PageCount;
                if (PageIndex <= 0)
                    PageIndex = 1;
            }
            // The args are built after the clamp, so handlers and PageInfo receive the corrected
            // index, which is also what PageIndex now holds.
            e = new ChangePageArgs();
            e.PageIndex = this.PageIndex;
            this.OnChangePageIndex(e);
        }
        
       ////重写控件渲染模式
        protected override void Render(HtmlTextWriter output)
        {
            // Rebuilding here, after postback events have changed PageIndex, makes the markup show
            // the new page rather than the tree built earlier in the request.
            CreateChildControls();

                base.Render(output);
        }
    ////重写控件创建子控件
        protected override void CreateChildControls()
        {
            base.CreateChildControls();          
            // CreateControl clears Controls first, so this method can run more than once per
            // request without doubling the bar.
            CreateControl();
            
        }
        //创建分页的永远只有7个除非数字不在7个数字内
        private void CreateControl()
        {
            this.Controls.Clear();
            // Snapshot of the ViewState-backed values used when choosing the number layout.
            int pageindex = PageIndex;
            int pagecount = PageCount;
            int recordcount = RecordCount;

            c_PageIndex = new TextBox();
            // Fixed IDs give the rebuilt textbox and buttons the same names on every request,
            // which lets posted text and clicks reach them after a postback.
            c_PageIndex.ID = "T1";
            c_PageIndex.Text = PageIndex.ToString();
            c_PageIndex.Width = Unit.Pixel(40);
            c_PageIndex.Text = PageIndex.ToString();
            
            c_Previ = new ImageButton();
            c_Previ.ID = "T5";
            c_Previ.Click += new System.Web.UI.ImageClickEventHandler(this.Previ_Click);
            c_Previ.CssClass = CssClass;
            c_Previ.ToolTip = "上一页";          

            c_Next = new ImageButton();
            c_Next.ID = "T6";
            c_Next.Click += new System.Web.UI.ImageClickEventHandler(this.Next_Click);
            c_Next.CssClass = CssClass;
            c_Next.ToolTip = "下一页";

            c_Go = new ImageButton();
            c_Go.ToolTip = "Go";
            c_Go.ID = "T7";
            c_Go.Width = Unit.Pixel(30);
            c_Go.Click += new System.Web.UI.ImageClickEventHandler(this.c_Go_Click);
            c_Go.CssClass = CssClass;
            c_Go.ImageUrl = _BtnOk_Url;

            c_PageIndex.Attributes.Add("language", "javascript");
            // Pressing Enter in the textbox calls Click() on a script object whose name joins this
            // control's UniqueID and the Go button's UniqueID with an underscore.
            c_PageIndex.Attributes["OnKeyDown"] = " if(event.keyCode==13) " + this.UniqueID + '_' + c_Go.UniqueID + ".Click();";

            Table table = new Table();
            table.CssClass = CssClass;
            table.Width = Unit.Parse("100%");
            // PageRow is used so that Cells.Add returns the index of the new cell; every following
            // row.Cells[i] relies on that.
            PageRow row = new PageRow();
            row.Width = Unit.Parse("100%");
            row.HorizontalAlign = HorizontalAlign.Center;
            int i = 0;

            // Two empty leading cells sit at index 0 and 1; the width loop further down starts at
            // 2 and leaves them unsized.
            i = row.Cells.Add(new TableCell());
            i = row.Cells.Add(new TableCell());

            // Shows the total as "共:", the number and " 条"; the number's cell is sized at 7 px per
            // digit, so 1234 records gives 28 px.
            if (ShowCount)
            {
                string count = recordcount.ToString();
                Label lblReCount = new Label();
                lblReCount.Text = count;
                if (RecordCountCssClass != null)
                    lblReCount.CssClass = RecordCountCssClass;

                i = row.Cells.Add(new TableCell());
                row.Cells[i].Text = "共:";
                i = row.Cells.Add(new TableCell());
                row.Cells[i].Width = Unit.Pixel(7 * count.Length);
                row.Cells[i].Controls.Add(lblReCount);
                i = row.Cells.Add(new TableCell());
                row.Cells[i].Text = " 条";
            }
            i = row.Cells.Add(new TableCell());
            row.Cells[i].Width = Unit.Pixel(10);
            row.Cells[i].Controls.Add(c_Previ);

            // The current page is shown as a label, not a link, so it cannot be clicked.
            Label lblAt = new Label();
            lblAt.Text = PageIndex.ToString();

            if (currPageCssClass != null)
                lblAt.CssClass = currPageCssClass;
            else lblAt.CssClass = CssClass;

            // Seven or more pages get a window of numbers with "..." gaps; fewer pages list every
            // page.
            if (pagecount >= 7)
            {
                LinkButton number1 = new LinkButton();
                number1.Text = "1";
                number1.Click += new EventHandler(linkButtonAll_Click);
                //---------------------------------                   
                LinkButton number2 = new LinkButton();
                number2.Text = "2";
                number2.Click += new EventHandler(linkButtonAll_Click);
                //--------------------------------------
               
                Label str1 = new Label();
                str1.Text = "...";
                Label str2 = new Label();
                str2.Text = "...";
                //--------------------
                LinkButton down2 = new LinkButton(), down1 = new LinkButton();
                // down1 is two below the current page and down2 is one below; with index 10, down1
                // reads "8", down2 "9", add1 "11" and add2 "12".
                int minusone =PageIndex-1;
                int minustwo =minusone-1; 
                down2.Text = minusone.ToString();  
                down1.Text = minustwo.ToString();               
                down2.Click += new EventHandler(linkButtonAll_Click);
                down1.Click += new EventHandler(linkButtonAll_Click);
                //-------------------------------             
                LinkButton add1 = new LinkButton();            
                int plusone = PageIndex + 1;
                add1.Text = plusone.ToString();              
                add1.Click += new EventHandler(linkButtonAll_Click);
                //-----------------------------------
                LinkButton add2 = new LinkButton();               
                int plustwo = PageIndex + 2;
                add2.Text = plustwo.ToString();
                add2.Click += new EventHandler(linkButtonAll_Click);  
                //-----------------------
                LinkButton lastnumber = new LinkButton();               
                lastnumber.Text = pagecount.ToString();
                lastnumber.Click+=new EventHandler(linkButtonAll_Click);
                //--------------------------
                if (pageindex == 1)
                {
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(lblAt);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(add1);
                   
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(add2);                  
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(str1);

                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(lastnumber);
                }
                else if (pageindex == 2)
                {
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(number1);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(lblAt);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(add1);
                   
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(add2);                  
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(str1);

                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(lastnumber);
                }
                else if (pageindex == 3)
                {
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(number1);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(number2);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(lblAt);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(add1);
                   
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(add2);                  
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(str1);

                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(lastnumber);
                }
                else if (pageindex == 4)
                {
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(number1);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(number2);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(down2);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(lblAt);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(add1);
                   
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(add2);                  
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(str1);

                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(lastnumber);
                }
                else if (pageindex == 5)
                {
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(number1);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(number2);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(down1);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(down2);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(lblAt);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(add1);
                   
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(add2);                  
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(str1);

                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(lastnumber);
                }
                else if (pagecount - 3 == pageindex)
                { 
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(number1);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(number2);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(str1);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(down1);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(down2);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(lblAt);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(add1);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(add2);
                   
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(lastnumber);
                }
                else if (pagecount - 2 == pageindex)
                {   

                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(number1);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(number2);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(str1);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(down1);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(down2);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(lblAt);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(add1);
                   
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(lastnumber);
                    i = row.Cells.Add(new TableCell());
                }
                else if (pagecount - 1 == pageindex)
                {
                     //firnumber and secnumber

                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(number1);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(number2);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(str1);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(down1);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(down2);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(lblAt);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(lastnumber);
                }
                else if (pageindex == pagecount)
                {
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(number1);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(number2);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(str1);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(down1);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(down2);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(lblAt);
                }
                else
                {
                    // Middle pages get two gaps: with 20 pages and index 10 the row reads 1 2 ...
                    // 8 9 [10] 11 12 ... 20.
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(number1);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(number2);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(str1);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(down1);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(down2);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(lblAt);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(add1);                 
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(add2);                  
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(str2);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(lastnumber);
                }
            }
            else
            {
                // Under seven pages, each page before the current one gets a link, then the label,
                // then a link for each page after it; 4 pages at index 2 give 1 [2] 3 4, and 0
                // pages give only the label.
                for (int k = 1; k < pageindex; k++)
                {                 
                    LinkButton linkbuttonweizhi = new LinkButton();
                    // CommandArgument is filled as well, but linkButtonAll_Click reads the page
                    // number from Text.
                    linkbuttonweizhi.CommandArgument = linkbuttonweizhi.Text = k.ToString();
                    linkbuttonweizhi.Click += new EventHandler(linkButtonAll_Click);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(linkbuttonweizhi);
                }

                i = row.Cells.Add(new TableCell());
                row.Cells[i].Controls.Add(lblAt);

                for (int k = pageindex + 1; k <= pagecount; k++)
                {                    
                    LinkButton linkbuttonweizhi = new LinkButton();
                    linkbuttonweizhi.CommandArgument = linkbuttonweizhi.Text = k.ToString();
                    linkbuttonweizhi.Click += new EventHandler(linkButtonAll_Click);
                    i = row.Cells.Add(new TableCell());
                    row.Cells[i].Controls.Add(linkbuttonweizhi);
                }
            }


            int cc = row.Cells.Count;
            // Every cell from index 2 added so far gets 6 px, which replaces the widths set
            // earlier on the count and Previous cells; the Next and go-to cells are added after
            // this loop and keep their own widths.
            for (int j = 2; j < cc; j++)
            {
                row.Cells[j].Width = Unit.Pixel(6);
            }

            // On the first page, Previous shows the dimmed image and its client onclick returns
            // false, so clicking it sends no postback.
            if (PageIndex == 1)
            {
                c_Previ.ImageUrl = _PrevPageDark_Url;
                //disable the link
                c_Previ.Style.Add("Cursor", "default");
                c_Previ.Attributes.Add("OnClick", "return false");
            }
            else
            { c_Previ.ImageUrl = _PrevPage_Url; }

            // On the last page, Next is dimmed and blocked in the browser in the same way.
            if (PageIndex == PageCount)
            {
                c_Next.ImageUrl = _NextPageDark_Url;
                //disable the link
                c_Next.Style.Add("Cursor", "default");
                c_Next.Attributes.Add("OnClick", "return false");
            }
            else
            { c_Next.ImageUrl = _NextPage_Url; }


            
            i = row.Cells.Add(new TableCell());
            row.Cells[i].Width = Unit.Pixel(46);
            row.Cells[i].Controls.Add(c_Next);
            
            // Adds the go-to label, the page textbox and the Go image button, each in a
            // fixed-width cell.
            if (ShowBtnGo)
            {
                i = row.Cells.Add(new TableCell());
                row.Cells[i].Width = Unit.Pixel(32);
                row.Cells[i].Text = "转到:";

                i = row.Cells.Add(new TableCell());
                row.Cells[i].Width = Unit.Pixel(40);
                row.Cells[i].Controls.Add(c_PageIndex);

                i = row.Cells.Add(new TableCell());
                row.Cells[i].Width = Unit.Pixel(31);
                row.Cells[i].Controls.Add(c_Go);
            }
            // After the Clear at the start, the table becomes the only child of this control.
            table.Rows.Add(row);
            this.Controls.Add(table);
        }

        #region 操作按钮事件
        private void Next_Click(object sender, ImageClickEventArgs e)
        {            
            // No upper check is made here; CellEvent pulls an index past PageCount back to
            // PageCount.
            PageIndex = PageIndex + 1; 
            CellEvent();
        }

        private void Previ_Click(object sender, ImageClickEventArgs e)
        {
            // From page 1 this gives 0, which CellEvent corrects to 1.
            PageIndex = PageIndex - 1;
            CellEvent();
        }

        private void First_Click(object sender, EventArgs e)
        {           
            PageIndex = 1;
            CellEvent();

        }

        private void Last_Click(object sender, EventArgs e)
        {            
            // With PageCount 0 this sets 0, which CellEvent turns into 1.
            PageIndex = this.PageCount;
            CellEvent();
        }
        private void c_Go_Click(object sender, ImageClickEventArgs e)
        {
            int index = 1;
            try
            {
                // Text that is not an integer (letters, empty, or too large for int) falls back to
                // page 1; numbers out of range are clamped by CellEvent, so "99" with 5 pages
                // gives 5 and "-3" gives 1.
                index = int.Parse(c_PageIndex.Text);               
            }
            catch
            {
                index = 1;
            }
            PageIndex = index;
            CellEvent();
        }
        #endregion
        #region 为控件设置统一的样式
        /// <summary>
        /// Copies this control's CssClass, ForeColor and BackColor onto each control passed in.
        /// </summary>
        private void setControlStyle(params WebControl[] pControls)
        {
            foreach (WebControl control in pControls)
            {
                control.CssClass = CssClass;
                control.ForeColor = ForeColor;
                control.BackColor = BackColor;
            }
        }

        #endregion
        /// <summary>
        /// 返回分页数据
        /// </summary>
        /// <param name="pTable"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public DataView FilterData(DataTable pTable, int pageIndex)
        {
            DataView dv = new DataView(pTable);
            int TotalRow = dv.Count;
            // A PageSize of 0 means no paging, so a view over the whole table is returned.
            if (PageSize == 0)
                return dv;
            else
            {
                // pageIndex is 1-based like PageIndex and should be at least 1; page 3 at size 10
                // covers rows 20 to 29, and since the loop also stops at the row count, page 3 of
                // a 25-row table yields rows 20 to 24.
                int BeginRow = (pageIndex - 1) * PageSize;
                int EndRow = BeginRow + PageSize;
                // Clone copies the schema but no rows; ImportRow copies each selected row in, so
                // the source table is left unchanged.
                DataTable page = pTable.Clone();
                for (int i = BeginRow; i < EndRow && i < pTable.Rows.Count; i++)
                {                   
                    page.ImportRow(pTable.Rows[i]);
                }
                dv = new DataView(page);
                return dv;
            }
        }       
        #region 分页行
        /// <summary>
        /// 分页行：Cells.Add 返回新单元格的下标(Mono 的 TableCellCollection.Add 返回的是单元格数)
        /// </summary>
        private class PageRow : TableRow
        {
            /// <summary>
            /// A new wrapper is made on every access, but it only holds the base collection, so all
            /// cell state lives there.
            /// </summary>
            public new PageCells Cells { get { return new PageCells(base.Cells); } }
        }
        private class PageCells
        {
            private TableCellCollection _cells;
            public PageCells(TableCellCollection cells) { _cells = cells; }
            /// <summary>
            /// Cells are only appended, so Count - 1 is the index of the cell just added.
            /// </summary>
            public int Add(TableCell cell) { _cells.Add(cell); return _cells.Count - 1; }
            public TableCell this[int index] { get { return _cells[index]; } }
            public int Count { get { return _cells.Count; } }
        }
        #endregion
        /// <summary>
        /// page的点击操作（未选择pageindex时）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkButtonAll_Click(Object sender, EventArgs e)
        {           
            // The link text is always a page number written by CreateControl; the parsed value is
            // then clamped and raised through CellEvent.
            this.PageIndex = int.Parse(((LinkButton)sender).Text);
            CellEvent();
        }
    }
}
