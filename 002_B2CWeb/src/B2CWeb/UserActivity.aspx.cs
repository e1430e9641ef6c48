/*
 * Activates an account from an email and a numeric activation code. Values come from the query
 * string on the first GET, or from the text boxes when the activate button is clicked. Both paths
 * set the two private fields and then call Activity. On def.SUCCESS the user is sent to
 * UserLogin.aspx; otherwise Label1 shows the failure with the business layer's message. falgemail
 * keeps the query-string email for the page to read.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using b2cWebBLL;
using b2cCommon;
using b2cModel;
using System.Text.RegularExpressions;//驗證表示式空間
using SiteCommon;

namespace b2cWeb
{
    public partial class UserActivity : System.Web.UI.Page
    {

        /// <summary>
        /// Page instances are rebuilt on every request, so these fields do not survive a postback
        /// and each entry point must fill them before calling Activity.
        /// </summary>
        private string _email;
        private int _activationCode;
        public string falgemail = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                _email = Common.GetString(Request.QueryString["Email"]);
                falgemail = Common.GetString(Request.QueryString["Email"]);
                _activationCode = Common.GetInt(Request.QueryString["ActivationCode"]);
                // The link is acted on only when both values are present; an empty email or a code
                // of 0 leaves the form for manual entry.
                if (_email != "" && _activationCode != 0)
                {
                    Activity();
                }
            }
        }
        /// <summary>
        /// 執行用戶激活
        /// </summary>
        private void Activity()
        {
            UserActivityBL activityBL = new UserActivityBL();

            string res = activityBL.UserActivity(_email, _activationCode);
            if (res.Equals(def.SUCCESS))
            {
                this.Label1.Visible = true;
                this.Label1.Text = "<script>alert('激活成功')</script>";
                Response.Redirect("UserLogin.aspx");
            
            }
            else
            {
                this.Label1.Visible = true;
                this.Label1.Text = "激活失败！！" + res;
            }

        }

        protected void linkbtnActity_Click(object sender, EventArgs e)
        {
            _email = this.txtEmail.Text.Trim();
            _activationCode = Common.GetInt(this.txtActivationCode.Text.Trim());
            Activity();

        }
        /// <summary>
        /// Clearing only empties the two input boxes and leaves Label1 as it was.
        /// </summary>
        protected void linkbtnClear_Click(object sender, EventArgs e)
        {
            this.txtActivationCode.Text = "";
            this.txtEmail.Text = "";
        }
    }
}
