/*
 * Sends a fixed test message through EmailManage on every request and writes whatever SendEmail
 * returns into the response.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace b2cWeb
{
    public partial class emailtest : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            b2cWebBLL.EmailManage em = new b2cWebBLL.EmailManage();
            em.Subject = "test";
            em.ToEmail = "tester@mail.example";
            em.Body = "test";

            Response.Write(em.SendEmail());
        }
    }
}
