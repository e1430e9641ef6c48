/*
 * Answers a posted paging request for orders with a JSON array built by hand. The page, size and
 * filter fields from the form go to OrderInfoBL.GetPagingUserOrderList. When that call returns the
 * success code, the total count and one object per returned order are written out. Any other
 * status text is written back to the client unchanged.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using System.Web.Services;
using System.Text;

namespace b2cWeb.AjaxData
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class OrderList : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            b2cModel.OrderInfo orderModel = new b2cModel.OrderInfo();
            b2cWebBLL.OrderInfoBL orderBll = new b2cWebBLL.OrderInfoBL();
            List<b2cModel.OrderInfo> orderList = new List<b2cModel.OrderInfo>();
            // The 1 and the 25 are the fallbacks passed to GetInt when pageIndex or pageSize is
            // missing or unreadable.
            int pageIndex = SiteCommon.Common.GetInt(context.Request.Form["pageIndex"],1);
            int pageSize = SiteCommon.Common.GetInt(context.Request.Form["pageSize"], 25);
            string orderNo = SiteCommon.Common.GetString(context.Request.Form["OrderNo"]);
            int orderStatus = SiteCommon.Common.GetInt(context.Request.Form["OrderStatus"]);
            DateTime orderTimeBegin = SiteCommon.Common.GetDateTime(context.Request.Form["OrderTimeBegin"]);
            DateTime orderTimeEnd = SiteCommon.Common.GetDateTime(context.Request.Form["OrderTimeEnd"]);
            int recordCount = 0;
            string msg = "";
            string retuStr = "";

            // recordCount receives the total number of matching orders, and orderList receives the
            // rows of the requested page; both come back through out parameters.
            msg = orderBll.GetPagingUserOrderList(pageIndex, pageSize, orderNo, orderStatus, orderTimeBegin, orderTimeEnd,out recordCount, out orderList);
            
            if (msg.Equals(b2cCommon.def.SUCCESS))
            {
                StringBuilder sb = new StringBuilder();

                // The first array element holds only the count, and each order object begins with
                // its own leading comma. Two orders therefore give [{"RecordCount":
                // 2},{...},{...}], and a client has to skip element 0 to reach the orders.
                sb.AppendLine("[{\"RecordCount\": " + recordCount + "}");

                for (int i = 0; i < orderList.Count; i++)
                {
                    // Text values pass through JavaScriptStringEncode so that quotes and
                    // backslashes inside them keep the JSON string valid, while numeric ids are
                    // written bare.
                    sb.AppendLine(",{\"OrderNo\":\"" + HttpUtility.JavaScriptStringEncode(orderList[i].OrderNo) + "\"");
                    sb.AppendLine(",\"ReceiverName\":\"" + HttpUtility.JavaScriptStringEncode(orderList[i].ReceiverName) + "\"");
                    sb.AppendLine(",\"PaymentName\":\"" + HttpUtility.JavaScriptStringEncode(orderList[i].MyOrderPayment.PaymentName) + "\"");
                    sb.AppendLine(",\"PaymentId\":" + orderList[i].PaymentId);
                    // GoodsAmount is filled from FactAmount and is sent as a quoted string rather
                    // than as a JSON number.
                    sb.AppendLine(",\"GoodsAmount\":\"" + orderList[i].FactAmount + "\"");
                    sb.AppendLine(",\"StatusName\":\"" + HttpUtility.JavaScriptStringEncode(orderList[i].MyOrderStatus.StatusName) + "\"");
                    sb.AppendLine(",\"StatusId\":" + orderList[i].OrderStatus);
                    sb.AppendLine(",\"OrderId\":" + orderList[i].OrderId);
                    sb.AppendLine(",\"UserId\":" + orderList[i].UserId);
                    // Both times use DateTime's default ToString, so their text follows the
                    // server's current culture.
                    sb.AppendLine(",\"OrderTime\":\"" + orderList[i].OrderTime + "\"");
                    sb.AppendLine(",\"PayTime\":\"" + orderList[i].PayTime + "\"");
                    sb.AppendLine("}");
                }

                sb.AppendLine("]");

                retuStr = sb.ToString();
            }
            else
            {
                // On failure the reply is the plain status message rather than JSON, so a caller
                // must check the reply's shape before parsing it.
                retuStr = msg;
            }

            context.Response.Write(retuStr);
        }

        public bool IsReusable
        {
            get
            {
                // Returning false makes ASP.NET create a new handler instance for every request.
                return false;
            }
        }
    }
}
