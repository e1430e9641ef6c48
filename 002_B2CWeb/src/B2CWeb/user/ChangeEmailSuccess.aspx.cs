/*
 * Shows the newEmail query value in Label1, HTML-encoded before display.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace b2cWeb.user
{
    public partial class ChangeEmailSuccess : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Label1.Text = Server.HtmlEncode(Request.QueryString["newEmail"]);
        }
    }
}
