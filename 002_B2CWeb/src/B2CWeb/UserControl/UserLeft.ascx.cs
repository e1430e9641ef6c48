using System;
using System.Web.UI;
using b2cWebBLL;

namespace b2cWeb.UserControl
{
    /// <summary>
    /// 用户中心左侧菜单
    /// </summary>
    public partial class UserLeft : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            //未登录时转到登录页
            UserLoginBL.Instance.LoginOperation();
        }
    }
}
