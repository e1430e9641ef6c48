/*
 * Builds the public emailUrl, a mailbox login address guessed from the domain of the E_mail query
 * value, for use by the page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace b2cWeb
{
    public partial class FindPwdSendEmail : System.Web.UI.Page
    {
        private string email = "";
        public string emailUrl = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            email = Request.QueryString["E_mail"] ?? "";//獲取郵箱號
            int altLength = email.LastIndexOf('.') - email.IndexOf('@');//郵箱域名首字母下標
            // If the email has no dot after its '@', altLength is below 1, and emailUrl stays
            // empty.
            if (altLength < 1)
            {
                return;
            }
            string emailSubstring = email.Substring(email.IndexOf('@') + 1, altLength - 1);//截取郵箱的域名
            if (emailSubstring == "gmail" || emailSubstring == "hotmail")
            { emailUrl = "http://www." + emailSubstring + ".com"; }//郵箱登錄地址
            else if (emailSubstring == "evdevan" || emailSubstring == "lanlenex") //企業郵箱
            {
                // Two listed company domains are reached on port 6080 instead of the default port.
                emailUrl = "http://mail." + emailSubstring + ".com:6080";
            }
            else
            {
                emailUrl = "http://mail." + emailSubstring + ".com";//郵箱登錄地址
            }
        }
    }
}
