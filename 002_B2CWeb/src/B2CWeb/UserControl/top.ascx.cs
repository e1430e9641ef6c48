using System;
using System.Web.UI;

namespace b2cWeb.UserControl
{
    /// <summary>
    /// 网站页头：导航、搜索、购物车与登录状态
    /// </summary>
    public partial class top : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
