/*
 * Handles an AJAX post that adds one goods item to a collection. It reads the goodsId form field
 * as an integer through Common.GetInt, passes it to GoodsCollectionBL.CollectGoods, and writes the
 * status string that method returns, unchanged, as plain text.
 */
using System.Web;
using System.Web.Services;
using b2cWebBLL;
using b2cModel;
using SiteCommon;
namespace b2cWeb.AjaxData
{
    /// <summary>
    /// GoodsCollectionHandler 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class GoodsCollectionHandler : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
             int  goods =Common.GetInt( context.Request.Form["goodsId"]);
             GoodsCollectionBL bl = new GoodsCollectionBL();
            string result = bl.CollectGoods(goods);
            context.Response.Write(result);
        }

        public bool IsReusable
        {
            get
            {
                // Returning false tells ASP.NET not to reuse this instance, so each request gets a
                // fresh handler.
                return false;
            }
        }
    }
}
