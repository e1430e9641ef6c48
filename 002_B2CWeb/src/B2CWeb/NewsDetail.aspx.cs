/*
 * Renders a news article page: Page_Load reads the articleId query value, builds HTML fragments
 * for a hot-goods list and a recent-articles list, then fills three labels from the article found
 * by that id. The fragments go into the public string fields _hotGoods and _hotArticle rather than
 * into controls. Each fragment falls back to a fixed message when its business-layer call does not
 * return def.SUCCESS. The steps are independent, except that articleId must be set before
 * ArticleDes runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using b2cWebBLL;
using b2cModel;
using b2cCommon;
using System.Text;
using SiteCommon;

namespace b2cWeb
{
    public partial class NewsDetail : System.Web.UI.Page
    {
        private GoodsInfoBL myGoodsInfoBL=new GoodsInfoBL();
        private ArticleInfoBL articleBL=new ArticleInfoBL();
        private ArticleInfo articleInfo=new ArticleInfo();
        /// <summary>
        /// Filled from the query string on every load, and stays 0 until Page_Load runs.
        /// </summary>
        private int articleId = 0;
        /// <summary>
        /// HTML fragments built by getHotGoods and getHotArticle; each stays null until its method
        /// runs.
        /// </summary>
        public string _hotGoods;
        public string _hotArticle;

        protected void Page_Load(object sender, EventArgs e)
        {
            articleId = Common.GetInt(Request.QueryString["articleId"]);
            getHotGoods();
            getHotArticle();
            ArticleDes();

        }
        private void getHotGoods()
        {

            List<GoodsInfo> goodList = null;
            string checkOut = "";

            StringBuilder sb = new StringBuilder();
            // Asks for hot goods with the arguments 0 and 6; the list comes back through the out
            // parameter, and the returned string is compared with def.SUCCESS.
            checkOut = myGoodsInfoBL.GetHotGoodsList(0, 6, out goodList);

            if (checkOut.Equals(def.SUCCESS))
            {
                sb.Append("<ul class=\"clearfix\">");

                for (int i = 0; i < goodList.Count; i++)
                {

                    string headImg = goodList[i].Picture1;
                    sb.Append("<li>");
                    // Each item links to ProductInfo.aspx by GoodsId and shows Picture1 and the
                    // shop price as the int that Common.GetInt returns.
                    sb.AppendFormat("<a href=\"ProductInfo.aspx?goodsId={0}\" target=\"_blank\"><img src=\"{1}\" alt=\"海上\" width=54 height=53 /><br/>￥:{2}</a>", goodList[i].GoodsId, headImg, Common.GetInt(goodList[i].ShopPrice).ToString());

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

        private string getHotArticle()
        {
            List<ArticleInfo> hotArticle = null;
            string checkOut = "";

            StringBuilder sb = new StringBuilder();
            checkOut = articleBL.GetArticleInfoList(10, out hotArticle);

            if (checkOut.Equals(def.SUCCESS))
            {
                sb.Append("<ol>");

                for (int i = 0; i < hotArticle.Count; i++)
                {
                    string newTitle = string.Empty;

                    // This local articleId hides the field of the same name, so the page's own
                    // article id is not changed here.
                    int articleId = Common.GetInt(hotArticle[i].ArticleId);

                    string title = hotArticle[i].Title.ToString();
                    // Titles longer than 15 characters are cut to 12 plus "...": a 20-character
                    // title becomes 15 characters, while a 15-character title is left whole.
                    if (title.Length > 15)
                    {
                        newTitle = title.Substring(0,12) + "...";
                    }
                    else
                    {
                        newTitle = title;
                    }
                    sb.Append("<li>");
                    sb.AppendFormat("<a href=\"NewsDetail.aspx?articleId={0}\" target=\"_blank\">{1}", articleId, newTitle);

                    sb.Append("</li>");

                }

                sb.Append("</ol>");

                _hotArticle = sb.ToString();
            }
            else
            {
                _hotArticle = "没有数据或已被删除";
            }
            return _hotArticle;
        }

        /// <summary>
        /// 新聞的說明
        /// </summary>
        private void ArticleDes()
        {
            string result = articleBL.GetArticleInfoById(articleId, out articleInfo);
            this.lblTitile.Text = articleInfo.Title;
            this.lblbrief.Text = articleInfo.Brief;
            this.lblArticleContent.Text = articleInfo.ArticleContent;
        }

    }
}
