/*
 * Answers an AJAX check of whether a user name is already taken. UserInfoBL.UserExists reports the
 * answer through its out flag. The handler writes "1" when the name exists and "0" when it does
 * not; when the lookup does not return def.SUCCESS, it writes the status string itself.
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
    /// ValidateUserName 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class ValidateUserName : IHttpHandler
    {        
        public void ProcessRequest(HttpContext context)
        {
            string result = "";
            bool  flag = false;
            UserInfoBL bl = new UserInfoBL();
            string username = context.Request.Form["username"];
            string sts = bl.UserExists(username, out flag);
            if (sts.Equals(def.SUCCESS))
            {
                if (flag)
                {
                    result = "1";
                }
                else
                {
                    result = "0";
                }
            }
            else
            {
                // Clients should compare the body with "1" and "0" exactly, because any other text
                // is an error status from UserExists.
                result = sts;
            }
            context.Response.Write(result);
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
