/*
 * Serves the shopping cart page's AJAX posts. It picks an operation from the Action form field and
 * passes the goods identity and quantity to ShoppingCartBL.Instance. Actions 1 to 5 add, change
 * quantity, move to favorites, remove and clear, each returning a status string. Action 6 returns
 * the cart as a JSON array, and action 7 returns gifts for an activity named inside a goods
 * identity. A goods identity is split on '_': its first segment is parsed as the goods id, and its
 * third segment, when present, holds '|'-separated type>id entries. Any other action writes an
 * empty response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.SessionState;
using b2cWebBLL;
using b2cModel;
using b2cCommon;
using System.Text;

namespace b2cWeb.AjaxData
{
    /// <summary>
    /// ShoppingCartAjax 的摘要说明
    /// 购物车页面异步类
    /// </summary>
    [WebService(Namespace = "http://shop.example/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class ShoppingCartAjax : IHttpHandler, IRequiresSessionState
    {

        public void ProcessRequest(HttpContext context)
        {
            // The identity is read raw, so it is null when the field is absent; numeric stays 0
            // unless a Numeric field was posted.
            string goodsIdentity = context.Request.Form["GoodsIdentity"];
            int numeric = 0;
            if (context.Request.Form["Numeric"] != null)
            {
                numeric = SiteCommon.Common.GetInt(context.Request.Form["Numeric"]);
            }
            int action = SiteCommon.Common.GetInt(context.Request.Form["Action"]);
            string result = "";

            if (action == 1)
            {
                result = InsertCart(goodsIdentity, numeric);
            }
            else if (action == 2)
            {
                result = ChangeNumeric(goodsIdentity, numeric);
            }
            else if (action == 3)
            {
                result = MoveToFavorite(goodsIdentity);
            }
            else if (action == 4)
            {
                result = Remove(goodsIdentity);
            }
            else if (action == 5)
            {
                result = Clear();
            }
            else if (action == 6)
            {
                result = GetGoodsList();
            }
            else if (action == 7)
            {
                result = GetGiftList(goodsIdentity);
            }
            context.Response.Write(result);
        }

        /// <summary>
        /// An exception from Add is turned into its message, which is sent back as the response
        /// text instead of failing the request.
        /// </summary>
        private string InsertCart(string goodsIdentity, int numeric)
        {
            string rt = "";
            try
            {
                rt=ShoppingCartBL.Instance.Add(goodsIdentity, numeric);
            }
            catch (Exception ex)
            {
                rt = ex.Message;
            }
            return rt;
        }

        /// <summary>
        /// 修改购物车中的商品数量
        /// </summary>
        /// <param name="goodsIdentity"></param>
        /// <param name="numeric"></param>
        /// <returns></returns>
        private string ChangeNumeric(string goodsIdentity, int numeric)
        {
            // Handles exceptions the same way as InsertCart: the exception message becomes the
            // response.
            string rt = "";
            try
            {
                rt =ShoppingCartBL.Instance.ChangeNumeric(goodsIdentity, numeric);
            }
            catch (Exception ex)
            {
                rt = ex.Message;
            }
            return rt;
        }

        /// <summary>
        /// 将购物车中的商品移动到收藏夹
        /// </summary>
        /// <param name="goodsIdentity"></param>
        /// <returns></returns>
        private string MoveToFavorite(string goodsIdentity)
        {
            string rt;
            if (string.IsNullOrEmpty(goodsIdentity))
            {
                rt ="未找到商品";
                return rt;
            }
            // The goods id is the part before the first underscore, so "15_abc" gives 15. An
            // identity with no underscore is parsed whole, and a result of 0 is reported as not
            // found.
            int goodsId = SiteCommon.Common.GetInt(goodsIdentity.Split('_')[0]);
            if (goodsId == 0)
            {
                rt ="未找到商品";
                return rt;
            }
            GoodsCollectionBL favorite = new GoodsCollectionBL();
            // The goods is collected first and is removed from the cart only when collecting
            // returns def.SUCCESS, so a failure leaves the cart unchanged.
            rt= favorite.CollectGoods(goodsId);
            if (rt!=b2cCommon.def.SUCCESS)
            {
                return rt;
            }
            return ShoppingCartBL.Instance.Remove(goodsIdentity);
        }

        /// <summary>
        /// 清除购物车中的商品
        /// </summary>
        /// <param name="goodsIdentity"></param>
        /// <returns></returns>
        private string Remove(string goodsIdentity)
        {
           return ShoppingCartBL.Instance.Remove(goodsIdentity);
        }

        /// <summary>
        /// 清除所有商品
        /// </summary>
        /// <returns></returns>
        private string Clear()
        {
            return ShoppingCartBL.Instance.Clear();
        }

        /// <summary>
        /// 获得商品列表
        /// </summary>
        /// <returns></returns>
        private string GetGoodsList()
        {
            Dictionary<string, ShoppingCart> carts;
            OrderInfo order;
            ShoppingCartBL.Instance.GetCarts(out carts, out order);
            string result;
            if (carts == null || carts.Count == 0)
            {
                result = "购物车中没有商品";
                return result;
            }
            if (order == null)
            {
                result = "统计商品信息错误";
                return result;
            }
            else
            {
                //构造返回json格式的字符串
                StringBuilder sb = new StringBuilder(1000);
                // The array's first element summarises the whole cart (goods number, amounts,
                // present integral), and each later element is one cart line. The client therefore
                // reads index 0 differently from the rest.
                sb.Append("[");

                sb.Append("{");
                sb.Append("\"GoodsNumber\":" + order.GoodsNumber + ",");
                sb.Append("\"GoodsAmount\":" + order.GoodsAmount + ",");
                sb.Append("\"FactAmount\":" + order.FactAmount + ",");
                sb.Append("\"PresentIntegral\":" + order.PresentIntegral + ",");
                sb.Append("\"PresentAmount\":" + order.PresentAmount + "}");
                foreach (string key in carts.Keys)
                {
                    ShoppingCart sp = carts[key];
                    // GiftFlag is sent as 1 or 0. Names and attribute text are escaped with
                    // JavaScriptStringEncode for use inside the quoted JSON strings, and the cart
                    // key is sent as GoodsIdentity.
                    int gift = sp.GiftFlag ? 1 : 0;
                    sb.Append(",");
                    sb.Append("{");
                    sb.Append("\"GoodsId\":" + sp.GoodsId + ",");
                    sb.Append("\"GoodsName\":\"" + HttpUtility.JavaScriptStringEncode(sp.GoodsName) + "\",");
                    sb.Append("\"GoodsNameExt\":\"" + HttpUtility.JavaScriptStringEncode(sp.GoodsNameExt) + "\",");
                    sb.Append("\"GoodsNo\":\"" + sp.GoodsNo + "\",");
                    sb.Append("\"Numeric\":" + sp.Numeric + ",");
                    sb.Append("\"PresentIntegral\":" + sp.PresentIntegral + ",");
                    sb.Append("\"PresentIntegralTotal\":" + sp.PresentIntegralTotal + ",");
                    sb.Append("\"GoodsPrice\":" + sp.GoodsPrice + ",");
                    sb.Append("\"MarketPrice\":" + sp.MarketPrice + ",");
                    sb.Append("\"ShopPrice\":" + sp.ShopPrice + ",");
                    sb.Append("\"PromotePrice\":" + sp.PromotePrice + ",");
                    sb.Append("\"VipDiscount\":" + sp.VipDiscount + ",");
                    sb.Append("\"FavourPrice\":" + sp.FavourPrice + ",");
                    sb.Append("\"Amount\":" + sp.Amount + ",");
                    sb.Append("\"GiftFlag\":" + gift + ",");
                    sb.Append("\"PresentGiftNumeric\":" + sp.PresentGiftNumeric + ",");
                    sb.Append("\"GoodsAttrDes\":\"" + HttpUtility.JavaScriptStringEncode(sp.GoodsAttrDes) + "\",");
                    sb.Append("\"GoodsIdentity\":\"" + key + "\"");
                    sb.Append("}");
                }
                sb.Append("]");
                result = sb.ToString();
                return result;
            }
        }

        /// <summary>
        /// 获得赠品列表
        /// </summary>
        /// <returns></returns>
        private string GetGiftList(string goodsIdentity)
        {
            // An empty identity, or any identity containing a colon, is rejected before parsing.
            if (goodsIdentity == null || goodsIdentity == "")
            {
                return "未找到参与活动的商品";
            }
            if (goodsIdentity.IndexOf(":") >= 0)
            {
                return "礼品不能参与此活动";
            }
            // For example, "12_x_1>5|2>7" has the third segment "1>5|2>7", which splits into the
            // entries "1>5" and "2>7". An identity with fewer than three segments leaves gids
            // empty.
            string[] goodsIdentityArray = goodsIdentity.Split('_');
            string gids = "";
            if (goodsIdentityArray.Length > 2)
            {
                gids = goodsIdentityArray[2];
            }
            if (gids == "")
            {
                return "未找到相关活动";
            }
            string[] gidss = gids.Split('|');
            foreach (string g in gidss)
            {
                // IndexOf <= 0 skips entries with no '>' and entries that start with '>', so the
                // [1] index below always exists. Entries whose type or id parses to 0 are skipped
                // too.
                if (g.IndexOf(">") <= 0)
                {
                    continue;
                }
                int type = SiteCommon.Common.GetInt(g.Split('>')[0]);
                int id = SiteCommon.Common.GetInt(g.Split('>')[1]);
                if (type == 0 || id == 0)
                {
                    continue;
                }
                // Only type 1 is looked up, so in the example only "1>5" is used, as activity 5.
                // The activity must load, have FavourTypeId 3 and return a non-empty gift list; if
                // any of these fails, the loop moves to the next entry.
                if (type == 1)
                {
                    //活动
                    ActivityInfoBL actBll = new ActivityInfoBL();
                    ActivityInfo act;
                    string rt = actBll.GetActivityById(id, out act);
                    if (rt != b2cCommon.def.SUCCESS)
                    {
                        continue;
                    }
                    if (act == null)
                    {
                        continue;
                    }
                    if (act.FavourTypeId != 3)    //是否相赠送礼品
                    {
                        continue;
                    }
                    //获取礼品列表
                    List<GoodsInfo> gifts;
                    rt = actBll.GetGiftList(id, out gifts);
                    if (rt != b2cCommon.def.SUCCESS)
                    {
                        continue;
                    }
                    if (gifts == null || gifts.Count <= 0)
                    {
                        continue;
                    }
                    //构造返回Json
                    StringBuilder result = new StringBuilder(500);
                    result.Append("[");
                    int fl = 0;
                    foreach (GoodsInfo gi in gifts)
                    {
                        if (fl != 0)
                        {
                            result.Append(",");
                        }
                        fl = 1;
                        result.Append("{\"GoodsId\":" + gi.GoodsId + ",");
                        result.Append("\"GoodsName\":\"" + HttpUtility.JavaScriptStringEncode(gi.GoodsName) + "\",");
                        result.Append("\"GoodsNo\":\"" + gi.GoodsNo + "\",");
                        result.Append("\"Picture1\":\"" + gi.Picture1 + "\"}");
                    }
                    result.Append("]");
                    return result.ToString();

                }
            }
            // Reached when no entry produced a usable gift list.
            return "未找到礼品列表";
        }

        /// <summary>
        /// False makes ASP.NET create a new handler instance for each request.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
