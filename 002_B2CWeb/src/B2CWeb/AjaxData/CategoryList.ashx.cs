/*
 * Answers an AJAX request with the goods categories found under parent id 0. It writes them as a
 * hand-built JSON array of objects with CategoryId, Level, ParentId and CategoryName. If the
 * business layer does not report success, it writes a plain-text notice instead. Each name goes
 * through JavaScriptStringEncode so that quotes or backslashes in it cannot break the string
 * literal.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.Text;
using b2cModel;
using b2cWebBLL;
using b2cCommon;

namespace b2cWeb.AjaxData
{
    /// <summary>
    /// 商品分類的拆分
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class CategoryList : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            GoodsCategoryBL categoryBL = new GoodsCategoryBL();

            StringBuilder sb = new StringBuilder();
            string result = string.Empty;

            List<GoodsCategory> _list = null;

            // The category list comes back through the out parameter, and only the returned string
            // says whether the call worked, so it is compared with def.SUCCESS before the list is
            // read.
            string flag = categoryBL.GetAllChildCategory(0, false, out _list);
            if (flag.Equals(def.SUCCESS))
            {
                sb.Append("[");
                for (int i = 0; i < _list.Count; i++)
                {
                    // The first item is written without a leading comma and each later one with
                    // one, so two categories give "[{...},{...}]" and an empty list gives "[]".
                    if (i == 0)
                    {
                        sb.Append("{\"CategoryId\":" + _list[i].CategoryId);
                        sb.Append(",\"Level\":" + _list[i].Level);
                        sb.Append(",\"ParentId\":" + _list[i].ParentId);
                        sb.Append(",\"CategoryName\":\"" + HttpUtility.JavaScriptStringEncode(_list[i].CategoryName) + "\"}");
                    }
                    else
                    {
                        sb.Append(",{\"CategoryId\":" + _list[i].CategoryId);
                        sb.Append(",\"Level\":" + _list[i].Level);
                        sb.Append(",\"ParentId\":" + _list[i].ParentId);
                        sb.Append(",\"CategoryName\":\"" + HttpUtility.JavaScriptStringEncode(_list[i].CategoryName) + "\"}");

                    }
                }
                sb.Append("]");
                result = sb.ToString();
            }
            else
            {
                result = "没有数据,或已被删除";
            }

            context.Response.Write(result);
        }

        /// <summary>
        /// Returning false makes ASP.NET create a fresh handler instance for each request instead
        /// of pooling this one.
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
