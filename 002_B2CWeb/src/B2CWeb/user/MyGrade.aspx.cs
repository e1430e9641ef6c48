/*
 * Shows the logged-in user's rank name and total points in two labels. The user id comes from
 * UserLoginBL.Instance and the data from UserInfoBL.GetUserRank. On any non-success status, both
 * labels keep the text from the markup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using b2cWebBLL;
using b2cModel;
using b2cCommon;

namespace b2cWeb.user
{
    public partial class MyGrade : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            int UserId = b2cWebBLL.UserLoginBL.Instance.UserId;
            UserInfoBL bl = new UserInfoBL();
            b2cModel.UserInfo model = new b2cModel.UserInfo();

            string strRetu = "";

            //获得用户的等级
            strRetu = bl.GetUserRank(UserId, out model);
            if (strRetu.Equals(b2cCommon.def.SUCCESS))
            {
                // A null or empty rank name falls back to the default member label.
                if (model.MyUserRank.RankName == null || model.MyUserRank.RankName == "")
                {
                    labGrade.Text = "普通会员";
                }
                else
                {
                    labGrade.Text = model.MyUserRank.RankName;
                }

                // If the point total renders as empty text, the label shows 0 instead.
                if (model.Integral.ToString() == "" || model.Integral.ToString() == null)
                {
                    lblIntegral.Text = "0";//没有积分就为0
                }
                else
                {
                    lblIntegral.Text = model.Integral.ToString();//用户的总积分
                }
            }
        }
    }
}
