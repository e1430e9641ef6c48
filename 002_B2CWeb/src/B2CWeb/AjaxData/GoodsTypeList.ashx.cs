/*
 * Returns every goods type as a JSON array for client scripts. GoodsTypeBL.GetTypeList fills a
 * list through its out parameter and returns a status string. On def.SUCCESS the list is
 * serialised by hand into objects with TypeId and TypeName. On any other status a fixed Chinese
 * no-data message is written instead of JSON, so callers must check whether the body parses before
 * using it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using b2cWebBLL;
using b2cCommon;
using b2cModel;
using System.Text;
namespace b2cWeb.AjaxData
{
    /// <summary>
    /// GoodsTypeList 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class GoodsTypeList : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            List<GoodsType> listType = null;
            GoodsTypeBL bl = new GoodsTypeBL();
            string strResult = string.Empty;
            context.Response.ContentType = "text/plain";
            StringBuilder sb = new StringBuilder();
            string result = bl.GetTypeList(out listType);
            if (result.Equals(def.SUCCESS))
            {
                sb.Append("[");
                // The first element is written without a leading comma and every later one with
                // one. For types 3 and 7 the output is
                // [{"TypeId":3,"TypeName":"…"},{"TypeId":7,"TypeName":"…"}], and an empty list
                // yields [].
                for (int i = 0; i < listType.Count; i++)
                {
                    if (i == 0)
                    {
                        // TypeId is appended as a bare number, so it is not quoted in the JSON.
                        sb.Append("{\"TypeId\":" + listType[i].TypeId);
                        // JavaScriptStringEncode escapes quotes, backslashes and control
                        // characters in the name, so the surrounding JSON string literal stays
                        // well formed.
                        sb.Append(",\"TypeName\":\"" + HttpUtility.JavaScriptStringEncode(listType[i].TypeName) + "\"}");
                    }                    
                    else
                    {
                        sb.Append(",{\"TypeId\":" + listType[i].TypeId);
                        sb.Append(",\"TypeName\":\"" + HttpUtility.JavaScriptStringEncode(listType[i].TypeName) + "\"}");
                    }                  
                }
                sb.Append("]");
                strResult = sb.ToString();    
            }
            else
            {
                strResult = "没有数据,或已被删除";
            }
            context.Response.Write(strResult);
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
