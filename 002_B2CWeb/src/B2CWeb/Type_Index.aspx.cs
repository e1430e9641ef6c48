/*
 * Builds a category landing page for the typeId query value. It sets a heading label and, on the
 * first request only, assembles four HTML fragments as strings: the category menu and the
 * promoted, new and recommended goods. Each fragment is kept in a field that is exposed for the
 * page to output. When a lookup does not return def.SUCCESS, that fragment holds a short message
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using b2cModel;
using b2cWebBLL;
namespace b2cWeb
{
    public partial class Type_Index : System.Web.UI.Page
    {
        private GoodsInfoBL myGoodsInfoBL = new GoodsInfoBL();
        private GoodsCategoryBL myGoodsCategoryBL=new GoodsCategoryBL();
        private GoodsInfo myGoodsInfo = new GoodsInfo();
        public string _cateInfo;
        private string _promoteGoods; //促销前台信息
        private string _newInfo;    //新品上
        private string _recommend;  //推荐商品
        public string typeName;//标题
        /// <summary>
        /// Stays 0 when typeId is absent, and that 0 is passed to every goods query.
        /// </summary>
        private int typeId = 0;
        public string Recommend
        {
            get { return _recommend; }
        }
        public string NewInfo
        {
            get { return _newInfo; }
        }
        public string PromoteGoods
        {
            get { return _promoteGoods; }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["typeId"] != null)
            {
                this.typeId = SiteCommon.Common.GetInt(Request.QueryString["typeId"]);
                // Only ids 2, 3, 5 and 6 set the label; any other id leaves LabelTemp with its
                // existing text. A missing typeId gets the all-goods label instead.
                switch (typeId)
                {
                    case 2: LabelTemp.Text = "服装"; break;
                    case 3: LabelTemp.Text = "箱包"; break;
                    case 5: LabelTemp.Text = "家居"; break;
                    case 6: LabelTemp.Text = "其他"; break;
                }
            }
            else
            {
                LabelTemp.Text = "全部";
            }
            // Fragments are built only on the first request. A postback gets a new page instance,
            // so on postback these fields stay null.
            if (!IsPostBack)
            {
                getProductList();
                getPromoteGoods();
                getNewGoodsInfo();
                getRecommend();
            }
        }
        #region 得到促销商品信息

        private void getPromoteGoods()
        {
            List<GoodsInfo> list;
            StringBuilder sb = new StringBuilder();
            string rt = myGoodsInfoBL.GetPromotionGoodsList(typeId, 4, out list);
            if (rt.Equals(b2cCommon.def.SUCCESS))
            {
                sb.Append("<ul class=\"clearfix\">");
                for (int i = 0; i < list.Count; i++)
                {
                    string picpath = list[i].Picture1;
                    sb.Append("<li>");
                    sb.AppendFormat("<a href=\"ProductInfo.aspx?goodsId={0}\" target=\"_blank\"><img src=\"{1}\" Width=\"335\" Height=\"160\" alt=\"商城\"/></a>", list[i].GoodsId, picpath);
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
        #region 得到新品上架信息
        private void getNewGoodsInfo()
        {
            List<GoodsInfo> list;
            StringBuilder sb = new StringBuilder();
            string rt = myGoodsInfoBL.GetNewGoodsList(typeId, 3, out list);
            if (rt.Equals(b2cCommon.def.SUCCESS))
            {
                sb.Append("<ul class=\"proLayout01\">");
                for (int i = 0; i < list.Count; i++)
                {
                    string picpath = list[i].Picture1;
                    sb.Append("<li>");
                    sb.AppendFormat("<a href=\"ProductInfo.aspx?goodsId={0}\" target=\"_blank\" class=\"pic\" ><img src=\"{1}\" Width=\"215\" Height=\"222\" alt=\"商城\"/></a>", list[i].GoodsId, picpath);
                    sb.AppendFormat("<h3>{0}</h3>", list[i].GoodsName);
                    sb.AppendFormat("RMB:<b>{0}</b>", list[i].ShopPrice);
                    sb.AppendFormat("<span class=\"clearfix\"><a class=\"tRl\" href=\"javascript:ShoppingAddInfo({1})\">放进购物车</a></span>", list[i].GoodsId, list[i].GoodsId);
                    sb.Append("</li>");
                }
                sb.Append("</ul>");
                _newInfo = sb.ToString();
            }
            else {
                _newInfo = "没有数据或已被删除!";
            }
        }

        #endregion

        #region 得到推荐商品信息

        private void getRecommend()
        {
            List<GoodsInfo> list;
            StringBuilder sb = new StringBuilder();
            string rt = myGoodsInfoBL.GetRecommendGoodsList(typeId, 6, out list);
            if (rt.Equals(b2cCommon.def.SUCCESS))
            {
                string shortName;
                string picpath;
                sb.Append("<ul class=\"proLayout02\">");
                for (int i = 0; i < list.Count; i++)
                {
                    shortName = string.Empty;
                    string goodsName = list[i].GoodsName;
                    // Names longer than 9 characters are cut to their first 7 plus "...", so a
                    // 12-character name shows 7 characters and the dots; names of 8 or 9
                    // characters are shown whole.
                    if (goodsName.Length > 9)
                    {
                        shortName = goodsName.Substring(0, 7) + "...";
                    }
                    else
                    {
                        shortName = goodsName;
                    }
                    picpath = list[i].Picture1;
                    // The image alt text is filled from TypeId.
                    sb.AppendFormat("<li><a href=\"ProductInfo.aspx?goodsId={0}\"> <img src=\"{1}\" Width=\"108\" Height=\"110\" alt=\"{2}\"/></a><br/>{3}<br/>RMB:<b>{4}</b><br/>", list[i].GoodsId, picpath, list[i].TypeId, shortName, list[i].ShopPrice);
                    sb.AppendFormat("<span><a class=\"tRl\" href=\"ProductInfo.aspx?goodsId={0}\">详情</a>|<a class=\"tRr\" href=\"javascript:ShoppingAddInfo({1})\">放进购物车</a></span> ", list[i].GoodsId, list[i].GoodsId);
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

        #endregion

        /// <summary>
        /// Returns the list without checking the status string that GetLeastCategory returns.
        /// </summary>
        public List<GoodsCategory> getLeastCategory(int parentId)
        {
            List<GoodsCategory> list = null;
            myGoodsCategoryBL.GetLeastCategory(parentId,out list);
            return list;
        }
        private void getProductList()
        {
            List<GoodsCategory> list;
            List<GoodsCategory> list1;
            StringBuilder sb = new StringBuilder();
            // Each top category becomes an h4 link. Its subcategory links and a trailing "more"
            // link to the parent are added only when the subcategory lookup succeeds; otherwise
            // the heading stands alone.
            string rt=myGoodsCategoryBL.GetTopCategory(out list);
            if (rt.Equals(b2cCommon.def.SUCCESS))
            {
                sb.Append("<div id=\"lPMenu\"><h2>商品目录列表</h2>");
                for (int i = 0; i < list.Count; i++)
                {
                    sb.AppendFormat("<h4><a href=\"ProductList.aspx?cid={0}\">{1}</a></h4>", list[i].CategoryId, list[i].CategoryName);
                    string sb2 = myGoodsCategoryBL.GetLeastCategory(list[i].CategoryId, out list1);
                    if(sb2.Equals(b2cCommon.def.SUCCESS))
                    {
                        sb.Append("<div>");
                        for (int j = 0; j < list1.Count; j++)
                        {
                            sb.AppendFormat("<a href=\"ProductList.aspx?cid={0}\">{1}</a>", list1[j].CategoryId, list1[j].CategoryName);
                        }
                        sb.AppendFormat("<a class=\"mLast\" href=\"ProductList.aspx?cid={0}\">更多&#8230;</a>", list[i].CategoryId);      
                        sb.Append("</div>");
                    }  
                }
                sb.Append("</div>");

                
            }
            else
            {
                sb.Append("没有查到该数据或已被删除!");
            }
            // Set in both branches, so after the first load _cateInfo holds either the menu or the
            // message.
            _cateInfo = sb.ToString();
        }
    }
}
