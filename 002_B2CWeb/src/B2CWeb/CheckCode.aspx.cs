/*
 * Produces a captcha image. A random four-character code is lowercased and stored in Session under
 * "CheckCode" plus the flag query value, which defaults to "1". The same code is then drawn by
 * Common.CreateImage.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using SiteCommon;

namespace b2cWeb
{
    public partial class CheckCode : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string flag = Request.QueryString["flag"];
            if (flag==null)
            {
                flag = "1";
            }
            string strCode = Common.CreateRandomCode(4).ToLower();
            // The flag suffix lets several forms keep separate codes. RetrieActivity reads
            // "CheckCode4", so its image must be requested with flag=4.
            Session["CheckCode" + flag] = strCode;
            Common.CreateImage(strCode);
        }
    }
}
