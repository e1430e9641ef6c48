/*
 * Writes a fixed JSON array of two sample user objects, each with UserId and Email, and then ends
 * the response. It reads nothing from the request and calls no business layer.
 */
using System.Web;
using System.Web.Services;

namespace b2cWeb.AjaxData
{
	/// <summary>
	/// test 的摘要说明
	/// </summary>
	[WebService(Namespace = "http://tempuri.org/")]
	[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class test : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            string result = "[{\"UserId\": 1, \"Email\": \"demo.one@mail.example\"},{\"UserId\":2, \"Email\" : \"demo.two@mail.example\"}]";
            context.Response.Write(result);
            // Response.End sends the body and halts further processing of the request.
            context.Response.End();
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
