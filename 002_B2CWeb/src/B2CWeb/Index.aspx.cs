/*
 * Builds the home page's HTML fragments on the first load. Page_Load, which is skipped on
 * postbacks, calls nine builders. Each builder asks a business-layer object for a list, turns it
 * into an HTML string with a StringBuilder, and stores that string in its own field. The strings
 * are exposed through read-only properties and the public _cateInfo field. When a list call does
 * not return def.SUCCESS, most builders store a Chinese no-data message instead, so a field may
 * hold either markup or plain text. The business-layer objects are created per page instance and
 * shared by all the builders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Text;
using b2cCommon;
using b2cWebBLL;
using b2cModel;
namespace b2cWeb
{
    public partial class Index : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the two-level category menu from getProductList. It is exposed as a public field
        /// rather than through a getter property like the others.
        /// </summary>
        public string  _cateInfo;
        /// <summary>
        /// All these fields start null on each request, because ASP.NET creates a new page instance
        /// every time. Only the builders called from Page_Load fill them.
        /// </summary>
        private string _newInfo;  //新商品
        private string _best;  //精品旅行
        private string _recommend;//热门预定
        private string _article;   //海上课堂
        private string _articleInfo;// 媒体报道
        private string _hotGoodsInfo;//热门评论
        private string _hotGoods;//热门活动
        private string _promoteGoods;//优惠预定

        GoodsInfo myGoodsInfo = new GoodsInfo();            
        GoodsCategory myGoodsCategory = new GoodsCategory();
        GoodsInfoBL myGoodsInfoBL = new GoodsInfoBL();
        ArticleInfoBL myArticleInfoBL = new ArticleInfoBL();
        GoodsCategoryBL myGoodsCategoryBL = new GoodsCategoryBL();
        /// <summary>
        /// These read-only accessors return whatever their builder stored: markup, a message, or
        /// null when Page_Load skipped the builders on a postback.
        /// </summary>
        public string PromoteGoods
        {
            get
            {
                return _promoteGoods;
            }
        }
        public string HotGoods
        {
            get
            {
                return _hotGoods;
            }
        }
        public string NewInfo
        {
            get
            {
                return _newInfo;
            }
        }
        public string HotGoodsInfo
        {
            get
            {
                return _hotGoodsInfo;
            }
        }
        public string ArticleInfo
        {
            get
            {
                return _articleInfo;
            }
        }
        public string Article
        {
            get
            {
                return _article;
            }
        }
        public string Best
        {
            get
            {
                return _best;
            }
        }
        public string Recommend
        {
            get
            {
                return _recommend;
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Because of this guard, a postback renders with every fragment field still null.
            if (!IsPostBack)
            {                
                //p:精品旅行
                getBest();
                //P:热门预定
                getHotGoods();
                // Fills _recommend with the recommended-goods list.
                getRecommend();
                //热门评论
                hotGoodsInfo();
                
                // Fills _cateInfo with the category menu; it makes one extra business-layer call
                // per top-level category.
                getProductList();
                //海上课堂
                 getArticleInfo();

                 getPromoteGoods();
                 getNewGoodsInfo();

                 // getArticleInfo and this call fetch the same ten articles. This one writes
                 // _article with 12-character truncation, while getArticleInfo writes _articleInfo
                 // with 20-character truncation.
                 getArticleInfoGoodsInfo();
                 
            }
        }

        /// <summary>
        /// 精品旅行
        /// </summary>
        private void getRecommend()
        {
            List<GoodsInfo> goodsList = null;
            StringBuilder sb = new StringBuilder();
            // The list is read only when the returned status equals def.SUCCESS; otherwise
            // goodsList is not touched.
            string result = myGoodsInfoBL.GetRecommendGoodsList(0, 6, out goodsList);
            if (result.Equals(def.SUCCESS))
            {
                sb.Append("<ul class=\"proLayout02\">");
                for (int i = 0; i < goodsList.Count; i++)
                {
                    string pname = string.Empty;
                    string SubName = goodsList[i].GoodsName;
                    // Names longer than 9 characters are cut to their first 7 plus "...". A
                    // 12-character name shows as 10 characters, while names of 8 or 9 characters
                    // stay whole, so the caption is never wider than 10 characters.
                    if (SubName.Length > 9)
                    {
                        pname = SubName.Substring(0, 7) + "...";
                    }
                    else
                    {
                        pname = SubName;
                    }                  
                    string pru = goodsList[i].Picture1;
                    // The image links to the static ProductInfo_{id}.htm page. The full name goes
                    // into the alt text and the truncated name into the visible caption, followed
                    // by ShopPrice.
                    sb.AppendFormat("<li><a href=\"ProductInfo_{0}.htm\"> <img src=\"{1}\" height=\"110\" width=\"110\" alt=\"{2}\"/></a><br/>{3}<br/>RMB:<b>{4}</b><br/>",goodsList[i].GoodsId, pru, goodsList[i].GoodsName, pname, goodsList[i].ShopPrice);
                    // Both placeholders receive the same goods id: one for the ProductInfo.aspx
                    // details URL and one for the client-side ShoppingAddInfo call behind the cart
                    // link.
                    sb.AppendFormat("<span><a class=\"tRl\" href=\"ProductInfo.aspx?goodsId={0}\">详情</a>|<a class=\"tRr\" href=\"javascript:ShoppingAddInfo({1})\">放进购物车</a></span> ", goodsList[i].GoodsId, goodsList[i].GoodsId);
                    sb.Append("</li>");
                }
                sb.Append("</ul>");
                _recommend = sb.ToString();
            }
            else
            {
                _recommend = "没数据或已被删除";
            }
        }
        /// <summary>
        /// 精品推荐
        /// </summary>
        private void getBest()
        {
            List<GoodsInfo> goodsList = null;
            StringBuilder sb = new StringBuilder();
            // Unlike getRecommend, this builder uses OriginalPicture at 210 by 210 pixels and
            // shows the full name as a heading with no truncation.
            string result = myGoodsInfoBL.GetBestGoodsList(0, 12, out goodsList);
            if (result.Equals(def.SUCCESS))
            {
                sb.Append("<ul class=\"proLayout01\">");
                for (int i = 0; i < goodsList.Count; i++)
                {
                    string pru = goodsList[i].OriginalPicture;
                    // The placeholders are not in argument order. {0} is the picture, {1} the name
                    // heading, {2} the price text, {3} the id for the static link, and {4} the
                    // name again for the alt text.
                    sb.AppendFormat("<li><a class=\"pic\" href=\"ProductInfo_{3}.htm\"> <img src=\"{0}\" height=\"210\"  width=\"210\" alt=\"{4}\" /></a><h3>{1}</h3>RMB:<b>{2}</b>", pru, goodsList[i].GoodsName, goodsList[i].ShopPrice.ToString(), goodsList[i].GoodsId,goodsList[i].GoodsName);
                    // Only the cart link is rendered for each item here; this builder has no
                    // separate details link.
                    sb.AppendFormat("<span class=\"clearfix\"><a class=\"tRl\" href=\"javascript:ShoppingAddInfo({1})\">放入购物车</a></span>", goodsList[i].GoodsId, goodsList[i].GoodsId);
                    sb.Append("</li>");
                }
                sb.Append("</ul>");
                _best = sb.ToString();
            }
            else
            {
                _best = "没数据或已被删除";
            }
        }
        #region 海上课堂
        /// <summary>
        /// 海上课堂
        /// </summary>
        private void getArticleInfoGoodsInfo()
        {
            List<ArticleInfo> listArticleInfo = null;
            StringBuilder sb = new StringBuilder();
            string result = myArticleInfoBL.GetArticleInfoList(10, out listArticleInfo);
            if (result.Equals(def.SUCCESS))
            {
                sb.Append("<ul>");
                for (int i = 0; i < listArticleInfo.Count; i++)
                {
                    string results = string.Empty;
                    string articleInfo = listArticleInfo[i].Title.ToString();
                    // Titles over 15 characters become the first 12 plus "...". A 20-character
                    // title therefore renders as 15 characters, and titles of 13 to 15 characters
                    // are kept whole.
                    if (articleInfo.Length > 15)
                    {
                        results = articleInfo.Substring(0, 12) + "...";
                    }
                    else
                    {
                        results = articleInfo;
                    }
                    // Each title links to the static News_{ArticleId}.htm page.
                    sb.AppendFormat("<li><a href=\"News_{0}.htm\">{1}</a></li>", listArticleInfo[i].ArticleId, results);
                }
                sb.Append("</ul>");
                _article = sb.ToString();
            }
            else
            {
                _article = "没数据或已被删除";
            }
        }


        /// <summary>
        /// Renders the same ten articles as getArticleInfoGoodsInfo, but as a dl block with its own
        /// heading and looser truncation, into _articleInfo.
        /// </summary>
        private void getArticleInfo()
        {
            List<ArticleInfo> listArticleInfo = null;
            StringBuilder sb = new StringBuilder();            
            string result = myArticleInfoBL.GetArticleInfoList(10, out listArticleInfo);
            if (result.Equals(def.SUCCESS))
            {
                sb.Append("<dl class=\"info ONM\">");
                sb.Append("<dt id=\"infoTit03\"><a href=\"#\">海上课堂</a></dt>");
                for (int i = 0; i < listArticleInfo.Count; i++)
                {
                    string results = string.Empty;
                    string articleInfo = listArticleInfo[i].Title.ToString();
                    // Over 23 characters, the first 20 are kept plus "...". A 30-character title
                    // shows as 23 characters.
                    if (articleInfo.Length > 23)
                    {
                        results = articleInfo.Substring(0, 20) + "...";
                    }
                    else
                    {
                        results = articleInfo;
                    }
                    sb.AppendFormat("<dd><a href=\"News_{0}.htm\">{1}</a></dd>",listArticleInfo[i].ArticleId, results );
                }                
                sb.Append(" </dl>");
                _articleInfo = sb.ToString();
            }           
            else
            {
                _articleInfo = "没数据或已被删除";
            } 
        }
        #endregion


        /// <summary>
        /// 热门评论
        /// </summary>
        private void hotGoodsInfo()
        {
            List<GoodsInfo> goodsList = null;
            StringBuilder sb = new StringBuilder();            
            string result = myGoodsInfoBL.GetHotCommentsGoodsList(10, out goodsList);
            if (result.Equals(def.SUCCESS))
            {
                sb.Append("<dl class=\"info\">");
                sb.Append("<dt id=\"infoTit02\"><a href=\"#\">热门评论</a></dt>");
                for (int i = 0; i < goodsList.Count; i++)
                {
                    string results = string.Empty;
                    string goodName = goodsList[i].GoodsName;
                    // Names over 25 characters keep their first 22 plus "...". A 40-character name
                    // shows as 25 characters.
                    if (goodName.Length > 25)
                    {
                        results = goodName.Substring(0, 22) + "...";
                    }
                    else
                    {
                        results = goodName;
                    }
                    // The placeholders are swapped relative to argument order: {1} puts the goods
                    // id in the URL and {0} puts the truncated name in the link text.
                    sb.AppendFormat("<dd><a href=\"ProductInfo_{1}.htm\">{0}</a></dd>", results, goodsList[i].GoodsId);
                }
                sb.Append(" </dl>");
                _hotGoodsInfo = sb.ToString();
            }
            else
            {                
                // On failure this builder stores an empty dl with only the heading instead of a
                // message. That dl uses class "info ONM" and id infoTit03 rather than the success
                // branch's "info" and infoTit02.
                sb.Append("<dl class=\"info ONM\">");
                sb.Append("<dt id=\"infoTit03\"><a href=\"#\">热门评论</a></dt>");
                sb.Append(" </dl>");
                _hotGoodsInfo = sb.ToString();
            }
        }
        #region 分类
        /// <summary>
        /// 新品发布
        /// </summary>
        private void getNewGoodsInfo()
        {
            List<GoodsInfo> goodsList = null;
            StringBuilder sb = new StringBuilder();
            string registResult = myGoodsInfoBL.GetNewGoodsList(0, 6, out goodsList);
            if (registResult.Equals(def.SUCCESS))
            {
                sb.Append("<ul class=\"clearfix\">");
                for (int i = 0; i < goodsList.Count; i++)
                {
                     string pru = goodsList[i].Picture1;
                     sb.Append("<li>");
                     // Names are cut to their first 3 characters with no ellipsis, so a
                     // 5-character name shows only its first 3.
                     string goodsName = goodsList[i].GoodsName.Length > 3 ? goodsList[i].GoodsName.Substring(0, 3) : goodsList[i].GoodsName;                     
                     // The price is passed through SiteCommon.Common.GetInt and so shows as a
                     // whole number of yuan. Whether fractions are rounded or dropped is decided
                     // inside GetInt.
                     sb.AppendFormat("<a href=\"ProductInfo_{0}.htm\" target=\"_blank\"><img src=\"{1}\"  alt=\"海上\" width=\"75\" height=\"60\"/>{2}<br/>价格:{3}元</a>", goodsList[i].GoodsId, pru, goodsName, SiteCommon.Common.GetInt(goodsList[i].ShopPrice).ToString());
                     sb.Append("</li>");
                }
                sb.Append("</ul>");
                _newInfo = sb.ToString();
            }
            else
            {
                _newInfo = "没有数据或已被删除!";
            }
        }

        /// <summary>
        /// 最热活动
        /// </summary>
        private void getHotGoods()
        {
            List<GoodsInfo> goodsList = null;
            StringBuilder sb = new StringBuilder();
            // Same layout and 3-character name cut as getNewGoodsInfo, fed by GetHotGoodsList and
            // stored in _hotGoods.
            string registResult = myGoodsInfoBL.GetHotGoodsList(0, 6, out goodsList);
            if (registResult.Equals(def.SUCCESS))
            {
                sb.Append("<ul class=\"clearfix\">");
                for (int i = 0; i < goodsList.Count; i++)
                {
                    string pru = goodsList[i].Picture1;
                    string goodsName = goodsList[i].GoodsName.Length > 3 ? goodsList[i].GoodsName.Substring(0, 3) : goodsList[i].GoodsName;
                    sb.Append("<li>");
                   sb.AppendFormat("<a href=\"ProductInfo_{0}.htm\" target=\"_blank\"><img src=\"{1}\" alt=\"海上\" width=\"75\" height=\"60\"/>{2}<br/>价格:{3}元</a>", goodsList[i].GoodsId, pru,goodsName,SiteCommon.Common.GetInt(goodsList[i].ShopPrice).ToString());
                    sb.Append("</li>");
                }
                sb.Append("</ul>");
                _hotGoods = sb.ToString();
            }
            else
            {
                _hotGoods = "没有数据或已被删除!";
            }
        }
        /// <summary>
        /// 特价打捞
        /// </summary>
        private void getPromoteGoods()
        {
            List<GoodsInfo> goodsList = null;
            StringBuilder sb = new StringBuilder();
            // Same layout as the new and hot lists, fed by GetPromotionGoodsList and stored in
            // _promoteGoods.
            string registResult = myGoodsInfoBL.GetPromotionGoodsList(0, 6, out goodsList);
            if (registResult.Equals(def.SUCCESS))
            {
                sb.Append("<ul class=\"clearfix\">");
                for (int i = 0; i < goodsList.Count; i++)
                {
                    string pru = goodsList[i].Picture1;
                    string goodsName = goodsList[i].GoodsName.Length > 3 ? goodsList[i].GoodsName.Substring(0, 3) : goodsList[i].GoodsName;
                    sb.Append("<li>");
                   // This list shows PromotePrice rather than ShopPrice, again converted to a
                   // whole number through GetInt.
                   sb.AppendFormat("<a href=\"ProductInfo_{0}.htm\" target=\"_blank\"><img src=\"{1}\" alt=\"海上\"/ width=\"75\" height=\"60\">{2}<br/>价格:{3}元</a>", goodsList[i].GoodsId, pru, goodsName, SiteCommon.Common.GetInt(goodsList[i].PromotePrice).ToString());
                    sb.Append("</li>");
                }
                sb.Append("</ul>");
                _promoteGoods = sb.ToString();
            }
            else
            {
                _promoteGoods = "没有数据或已被删除!";
            }
        }
        #endregion
        /// <summary>
        /// Builds the category menu. Each top-level category gets an h4 link, followed by a div of
        /// its second-level links and a final "more" link back to the parent category. Every link
        /// targets ProductList_Cate_{CategoryId}.htm.
        /// </summary>
        private void getProductList()
        {
            List<GoodsCategory> goodsCateList = null;
            StringBuilder sb = new StringBuilder();
            string result = myGoodsCategoryBL.GetTopCategory(out goodsCateList);
            if (result.Equals(def.SUCCESS))
            {
                sb.Append("<div id=\"lPMenu\"><h2>商品目录列表</h2>");
                for (int i = 0; i < goodsCateList.Count; i++)
                {
                    sb.AppendFormat("<h4><a href=\"ProductList_Cate_{0}.htm\">{1}</a></h4>", goodsCateList[i].CategoryId, goodsCateList[i].CategoryName);
                    //二级分类获取
                    List<GoodsCategory> goodsLevelCate = null;
                    // One GetLeastCategory call is made per top-level category, so a menu with 8
                    // top categories costs 9 business-layer calls in total.
                    string level = myGoodsCategoryBL.GetLeastCategory(goodsCateList[i].CategoryId, out goodsLevelCate);
                    // If the subcategory lookup fails, the top-level heading is still written, but
                    // its div, including the "more" link, is left out.
                    if (level.Equals(def.SUCCESS))
                    {
                        sb.Append("<div>");
                        for (int j = 0; j < goodsLevelCate.Count; j++)
                        {
                            sb.AppendFormat("<a href=\"ProductList_Cate_{0}.htm\">{1}</a>", goodsLevelCate[j].CategoryId, goodsLevelCate[j].CategoryName);
                        }
                        // &#8230; is the HTML entity for an ellipsis character.
                        sb.AppendFormat("<a class=\"mLast\" href=\"ProductList_Cate_{0}.htm\">更多&#8230;</a>", goodsCateList[i].CategoryId);
                        sb.Append("</div>");
                    }
                }
                sb.Append("</div>");
            }
            else
            {
                // The failure text goes into the same builder and is stored in _cateInfo like the
                // menu would be.
                sb.Append("没有查到该数据或已被删除!");
            }
            _cateInfo = sb.ToString();
        }
        /// <summary>
        /// 二级分类
        /// </summary>
        /// <param name="parentId">父Id</param>
        /// <returns>获取二级列表</returns>
        public List<GoodsCategory> getLeastCategory(int parentId)
        {
            List<GoodsCategory> goodsCateList2 = null;
            myGoodsCategoryBL.GetLeastCategory(parentId, out goodsCateList2);
            return goodsCateList2;
        }
    }
}
