/*
 * Works out a mailbox web address from the email in the query string for the registration-success
 * page. emailUrl stays empty when no dot follows the '@'.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using b2cWebBLL;
namespace b2cWeb
{
    public partial class UserRegistSuccess : System.Web.UI.Page
    {
        string email = "";
        public string emailUrl = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            email = Request.QueryString["email"] ?? "";
            int charIndex = email.LastIndexOf('.')-email.IndexOf('@');
            if (charIndex < 1)
            {
                return;
            }
            string webSide = email.Substring(email.IndexOf('@') + 1, charIndex - 1);
            if (webSide == "gmail" || webSide == "hotmail")
            {
                emailUrl = @"http://www." + webSide + ".com";
            }
            else if (webSide == "evdevan" || webSide == "lanlenex")
            {
                // The two names in this branch get a mail. host on port 6080; any other name gets
                // a plain mail. host.
                emailUrl = @"http://mail." + webSide + ".com:6080";
            }
            else
            {
                emailUrl = @"http://mail." + webSide + ".com";
            }
            

          
        }
    }
}
