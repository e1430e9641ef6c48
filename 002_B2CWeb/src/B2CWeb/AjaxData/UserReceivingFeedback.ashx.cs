/*
 * Records a customer's receipt feedback for an order. The form fields orderId, orderNo, backTime
 * and backMessage, plus the logged-in user id, go into an OrderReceivingFeedback.
 * OrderInfoBL.UserReceivingFeedback stores it, and its status string is written back as the
 * response; both branches of the success check write the same text.
 */
using System;
using System.Web;
using System.Web.Services;
using b2cWebBLL;
using b2cCommon;
using b2cModel;

namespace b2cWeb.AjaxData
{
    /// <summary>
    /// UserReceivingFeedback 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class UserReceivingFeedback : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            OrderReceivingFeedback userReceive = new OrderReceivingFeedback();
            // Convert.ToInt32 returns 0 for a missing orderId but throws on non-numeric text.
            // DateTime.Parse below throws on a missing or unparsable backTime and reads the date
            // in the server's current culture.
            userReceive.OrderId = Convert.ToInt32(context.Request.Form["orderId"]); 
            userReceive.UserId = UserLoginBL.Instance.UserId;
            userReceive.OrderNo = context.Request.Form["orderNo"];
            userReceive.BackTime = DateTime.Parse( context.Request.Form["backTime"]);
            userReceive.BackMessage = context.Request.Form["backMessage"];
            OrderInfoBL order = new OrderInfoBL();
            string result = "";
            result = order.UserReceivingFeedback(userReceive);
            if (result.Equals(def.SUCCESS))
            {
                context.Response.Write(result);
            }
            else
            {
                context.Response.Write(result);
            }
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
