/*
 * Builds a product listing page from filters in the query string. On every load, setPageCss and
 * setValue read the query string into fields and build two link fragments. On the first load,
 * GetNowPage, getProductList and GetPagingGoodsList produce the breadcrumb, the category menu and
 * the goods list as HTML strings, kept in _cname, _cateInfo and _list. A pager change runs
 * GetPagingGoodsList again using those same fields.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using b2cModel;
using b2cCommon;
using b2cWebBLL;
namespace b2cWeb
{
    public partial class ProductList : System.Web.UI.Page
    {
        #region 变量
        GoodsCategoryBL myGoodsCategoryBL = new GoodsCategoryBL();
        GoodsInfoBL myGoodsInfoBL=new GoodsInfoBL();

        /// <summary>
        /// These are the default (_02) icons for the three page sizes; setPageCss switches the one
        /// that matches the current size to its _01 image.
        /// </summary>
        protected string sPageSize12Img = "/images/icon_Amount12_02.gif";
        protected string sPageSize24Img = "/images/icon_Amount24_02.gif";
        protected string sPageSize36Img = "/images/icon_Amount36_02.gif";

        public string _cateInfo;//商品目录 //左
        private string _list; //商品列表 //右
        private string _cname; //当前所在位置 CategoryName
        public int _newlyDays;//新品天数
        public string url; //分页用
        public string url1;//不包含pagesize
        public int _pageSize; //全局
        public int _typeId;
        public string _keyword;
        public int _categoryId;
        public int _pageIndex;
        public int _sort;
        public string _goodsName;
        public decimal _maxPrice;
        public decimal _minPrice;
        #endregion

        #region 属性函数
        public string Cname
        {
            get { return _cname; }
        }

        public string List
        {
            get { return _list; }
        }
        #endregion

        /// <summary>
        /// setPageCss and setValue also run on postbacks, and Page_Load runs before control events,
        /// so the fields are already filled when the pager handler reloads the goods.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            setPageCss();
            setValue();

            if (!IsPostBack)
            {
                GetNowPage(_categoryId);
                getProductList();
                GetPagingGoodsList();
            }
        }

        //获得当前位置
        public void GetNowPage(int categoryId)
        {
            // With categoryId 0 the breadcrumb shows the fixed all-goods label; otherwise it shows
            // the name looked up by id.
            string _categoryName = "全部商品";
            int _id;
            // 有categoryid
            if (categoryId != 0)
            {
                _id = SiteCommon.Common.GetInt(SiteCommon.Common.SqlReplace(categoryId));
                _categoryName = myGoodsCategoryBL.GetCategoryNameById(_id);
            }
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendFormat("<div id=\"bread\"> 您的当前位置:<a href=\"Index.aspx\">示例商城</a><b>{0}</b></div> ", _categoryName);
            _cname = sb.ToString();
        }

        //取得一级目录下的二级目录
        public List<GoodsCategory> getLeastCategory(int parentId)
        {
            List<GoodsCategory> Goodscategori = null;
            // The returned status string is not checked; the caller gets whatever list the out
            // parameter holds.
            string retuStr = myGoodsCategoryBL.GetLeastCategory(parentId, out Goodscategori);
            return Goodscategori;
        }

        #region 分页
        //Binding AspNetPager1.
        protected void AspNetPager1_PageChanging(Object src, Wuqi.Webdiyer.PageChangingEventArgs e)
        {
            // The new index is stored on the pager before the list is refilled; the goods query
            // itself takes _pageIndex, which setValue reads from the page query value.
            AspNetPager1.CurrentPageIndex = e.NewPageIndex;
            GetPagingGoodsList();
        }
        #endregion
        #region 方法
        //每页记录数
        private void setPageCss()
        {
            // The 12 is GetInt's fallback. For example, PageSize=24 switches only the 24 icon to
            // _01, while a size such as 20 leaves all three icons at _02.
            _pageSize = SiteCommon.Common.GetInt(Request.QueryString["PageSize"], 12);
            if (_pageSize == 12)
            {
                sPageSize12Img = "/images/icon_Amount12_01.gif";
            }
            else if (_pageSize == 24)
            {
                sPageSize24Img = "/images/icon_Amount24_01.gif";
            }
            else if (_pageSize == 36)
            {
                sPageSize36Img = "/images/icon_Amount36_01.gif";
            }
        }

        //接受Request值
        public void setValue()
        {
            // After this block, an empty string or 0 counts as unset for every filter in setValue
            // and GetPagingGoodsList.
            _keyword = SiteCommon.Common.GetString(Request.QueryString["kw"]);
            _pageSize = SiteCommon.Common.GetInt(Request.QueryString["PageSize"], 12);
            _pageIndex = SiteCommon.Common.GetInt(Request.QueryString["page"], 1);
            _sort = SiteCommon.Common.GetInt(Request.QueryString["sort"], 1);
            _typeId = SiteCommon.Common.GetInt(Request.QueryString["TypeId"]); //新品上架
            _categoryId = SiteCommon.Common.GetInt(Request.QueryString["cid"],0);
            _goodsName = SiteCommon.Common.GetString(Request.QueryString["gn"]);
            _maxPrice = SiteCommon.Common.GetDecimal(Request.QueryString["maxP"]);
            _minPrice = SiteCommon.Common.GetDecimal(Request.QueryString["minP"]); //价格搜索
            _newlyDays= SiteCommon.Common.GetInt(Request.QueryString["nd"],0); //新品天数
           
            //url
            if (_keyword !="")
            {
                // url keeps the filters plus sort, but not PageSize or page. For example, cid=5
                // with the default sort gives &cid=5&sort=1. When kw is empty, url is still null
                // here, and += on null simply yields the appended text.
                url = "&kw=" + _keyword;
            }
            if (_typeId!=0)
            {
                url += "&TypeId=" + _typeId;
            }
            if (_categoryId!=0)
            {
                url += "&cid=" + _categoryId;
            }
            if (_goodsName!="")
            {
                url += "&gn=" + _goodsName;
            }
            if (_maxPrice!=0)
            {
                url += "&maxP=" + _maxPrice;
            }
            if (_minPrice!=0)
            {
                url += "&minP=" + _minPrice;
            }
            if (_sort!=0)
            {
                // _sort falls back to 1, so sort is included unless sort=0 was passed explicitly.
                url += "&sort=" + _sort;
            }
            if (_newlyDays!=0)
            {
                url += "&nd=" + _newlyDays;
            }
            
            //url1,去除page
            if (_keyword != "")
            {
                // url1 drops sort but adds PageSize, and it also leaves out page. With the default
                // size, cid=5 gives &cid=5&PageSize=12.
                url1 = "&kw=" + _keyword;
            }
            if (_typeId != 0)
            {
                url1 += "&TypeId=" + _typeId;
            }
            if (_categoryId != 0)
            {
                url1 += "&cid=" + _categoryId;
            }
            if (_goodsName != "")
            {
                url1 += "&gn=" + _goodsName;
            }
            if (_maxPrice != 0)
            {
                url1 += "&maxP=" + _maxPrice;
            }
            if (_minPrice != 0)
            {
                url1 += "&minP=" + _minPrice;
            }
            if (_pageSize!=0)
            {
                url1 += "&PageSize=" + _pageSize;
            }
            if (_newlyDays != 0)
            {
                url1 += "&nd=" + _newlyDays;
            }
        }
        
        //获得分页后的商品
        public void GetPagingGoodsList()
        {
            // The ints are cast straight to the BL's enum types, and a C# cast does not check that
            // the number is a defined member.
            GoodsInfoBL.PageSize pageSize = (GoodsInfoBL.PageSize)_pageSize;
            GoodsInfoBL.Sort sort = (GoodsInfoBL.Sort)_sort;
            GoodsCondition goodsCondition = new GoodsCondition();


            // Only filters that are set get copied, so every unset one keeps GoodsCondition's own
            // default value.
            if (_keyword != "")
            {
                goodsCondition.Keyword = _keyword;
            }
            if (_typeId != 0)
            {
                goodsCondition.GoodsTypeId = _typeId;
            }

            if (_categoryId!=0)
            {
                goodsCondition.CategoryId = _categoryId;
            }

            if (_goodsName!="")
            {
                goodsCondition.GoodsName = _goodsName;
            }
            
            if (_maxPrice!=0)
            {
                goodsCondition.MaxPrice = _maxPrice;
            }
           
            if (_minPrice!=0)
            {
                goodsCondition.MinPrice = _minPrice;
            }
            
            if (_newlyDays!=0)
            {
                goodsCondition.NewlyDays = _newlyDays;
            }

            int allproductcount;//总记录数
            List<GoodsInfo> goodslist;
            string rs = myGoodsInfoBL.GetPagingGoodsList(pageSize, _pageIndex, goodsCondition, sort, out allproductcount, out goodslist);
            if (rs.Equals(b2cCommon.def.SUCCESS))
            {
                // The pager is given the total count and the page size only on success; on failure
                // it keeps its previous settings.
                AspNetPager1.RecordCount = allproductcount;
                AspNetPager1.PageSize= _pageSize;
                _list = GetGoodsInfoHTML_V(goodslist);
            }
            else
            {
                // On failure the list area shows only this message text.
                _list = " 没有数据或已被删除!";
            }
        }

        #region 垂直布局
        //生成商品列表垂直布局
        private string GetGoodsInfoHTML_V(List<GoodsInfo> goodsList)
        {
            StringBuilder sb = new StringBuilder();
           
            // Each goods item becomes one li element. It holds an image link and a details link to
            // ProductInfo.aspx by GoodsId, the name, the ShopPrice, and a cart link that calls the
            // client function ShoppingAddInfo with the same id. The image alt text carries TypeId.
            sb.Append("<ul class=\"proLayout01\">");
            for (int i = 0; i < goodsList.Count; i++)
            {
                sb.Append("<li>");
                sb.AppendFormat("<a class=\"pic\" href=\"ProductInfo.aspx?goodsId={0}\"><img src=\"{1}\" height=\"220\" Width=\"217\" alt=\"{2}\" /></a>", goodsList[i].GoodsId, goodsList[i].Picture1,goodsList[i].TypeId);
                sb.AppendFormat("<h3>{0}</h3>", goodsList[i].GoodsName);
                sb.AppendFormat("RMB:<b>{0}￥</b>", goodsList[i].ShopPrice);
                sb.AppendFormat("<span class=\"clearfix\"><a class=\"tRl\" href=\"ProductInfo.aspx?goodsId={0}\">查看详情</a><a class=\"tRr\" href=\"javascript:ShoppingAddInfo({1})\" >放入购物车</a></span>", goodsList[i].GoodsId,goodsList[i].GoodsId);
                sb.Append("</li>");
            }
            sb.Append("</ul>");
            return sb.ToString();
        }
        #endregion
        #region 水平布局
        //生成商品列表水平布局
        private string GetGoodsInfoHTML_H(List<GoodsInfo> goodsList)
        {
            StringBuilder sb = new StringBuilder();
            return sb.ToString();
        }
        #endregion
        #region 生成目录

        //生成目录
        private void getProductList()
        {
            List<GoodsCategory> goodscategoriParent;
            StringBuilder sb = new StringBuilder();
            // Builds a two-level menu. Each top category gets an h4 link, followed by a div of its
            // child links closed by a "more" link back to the parent cid.
            string retuStr = myGoodsCategoryBL.GetTopCategory(out goodscategoriParent);
            if (retuStr.Equals(b2cCommon.def.SUCCESS))
            {
                sb.Append("<div id=\"lPMenu\"><h2>商品目录列表</h2>");
                //一级目录
                for (int i = 0; i < goodscategoriParent.Count; i++)
                {
                    sb.AppendFormat("<h4><a href=\"ProductList.aspx?cid={0}\">{1}</a></h4>", goodscategoriParent[i].CategoryId ,goodscategoriParent[i].CategoryName);
                    //二级目录
                    List < GoodsCategory > goodcategorisecond;
                    // One BL call is made per top category. If it fails, that parent gets only its
                    // h4 and no child div.
                    string retustr1 = myGoodsCategoryBL.GetLeastCategory(goodscategoriParent[i].CategoryId, out goodcategorisecond);
                    if (retustr1.Equals(b2cCommon.def.SUCCESS))
                    {
                        sb.Append("<div>");
                        for (int j = 0; j < goodcategorisecond.Count; j++)
                        {

                            sb.AppendFormat("<a href=\"ProductList.aspx?cid={0}\">{1}</a>",goodcategorisecond[j].CategoryId,goodcategorisecond[j].CategoryName);
                         }
                        sb.AppendFormat("<a class=\"mLast\" href=\"ProductList.aspx?cid={0}\">更多&#8230;</a>",goodscategoriParent[i].CategoryId);
                        sb.Append("</div>");
                    }
                }
                sb.Append("</div>");
            }
            else
            {
                // If the top-level lookup fails, this plain message replaces the whole menu.
                sb.Append("没有查到该数据或已被删除!");
            }
            _cateInfo = sb.ToString();
        }
        #endregion
        #endregion
    }
}
