/*
 * Only makes divShow visible on every load. repGoodsList is not bound in this class, so the page
 * shows that panel without any list data.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace b2cWeb.user
{
    public partial class ChangeGoodsList : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            divShow.Visible = true;          
        }
    }
}
