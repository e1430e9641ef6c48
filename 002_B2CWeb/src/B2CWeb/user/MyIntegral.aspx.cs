/*
 * Shows the current user's points and real name. UserInfoBL.GetUserRank fills a UserInfo for the
 * session user id, and the two labels are set only when it returns def.SUCCESS; otherwise they
 * keep their markup values.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using b2cModel;
using b2cWebBLL;
using b2cCommon;
namespace b2cWeb.user
{
    public partial class MyIntegral : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            b2cModel.UserInfo userinfo = new b2cModel.UserInfo();
            UserInfoBL bl = new UserInfoBL();
            int userid = UserLoginBL.Instance.UserId;
            string str = "";
            str = bl.GetUserRank(userid, out userinfo);
            if (str.Equals(def.SUCCESS))
            {
                tIntegrol.Text = userinfo.Integral.ToString();
                tRealname.Text = userinfo.RealName;
            }
        }
    }
}
