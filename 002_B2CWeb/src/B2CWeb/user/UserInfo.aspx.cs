/*
 * Profile edit page for the logged-in user. The first load fills the country select, the vocation
 * and income lists (each topped by a "------" item with value 0) and the interest checkboxes. It
 * then copies the stored user's fields into those controls if GetUserById succeeded, so every list
 * is bound before a value is selected in it. linkBtnEdit_Click reads the controls back into a new
 * model, passes it to EditInfo, and reports the outcome as a script alert written into lbltest.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using b2cModel;
using b2cCommon;
using b2cWebBLL;

namespace b2cWeb.user
{
    public partial class UserInfo : System.Web.UI.Page
    {
        UserInfoBL userinfobl = new UserInfoBL();
        b2cModel.UserInfo usermodel = new b2cModel.UserInfo();
        CountryBL countryBl = new CountryBL();
        ProvinceBL provinceBl = new ProvinceBL();
        CityBL cityBl = new CityBL();
        RegionBL regionBl = new RegionBL();
        #region 判断什么职业
        UserVocationBL vocationbl = new UserVocationBL();
        #endregion

        #region 收入
        UserIncomeBL incomebl = new UserIncomeBL();
        #endregion

        #region 兴趣
        UserInterestBL interestbl = new UserInterestBL();
        #endregion
        /// <summary>
        /// These region ids are set from the stored profile on first load and from the posted form
        /// on save.
        /// </summary>
        public int countryid;
        public int provinceid;
        public int cityid;
        public int regionid;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                #region 地区

                // Only countries are added on the server; this code gives the province, city and
                // region selects no items.
                List<Country> countryList = countryBl.GetCountryList();
                for (int i = 0; i < countryList.Count; i++)
                {
                    string selectValue = countryList[i].CountryId.ToString();
                    string selectName = countryList[i].CountryName;

                    stCountry.Items.Add(new ListItem(selectName, selectValue));
                }



                #endregion
                #region 职业
                int userid = b2cWebBLL.UserLoginBL.Instance.UserId;
                // The status of this call is checked only further down, after all lists have been
                // bound, so the lists load even when the user lookup fails.
                string retuStrUser = userinfobl.GetUserById(userid, out usermodel);
                List<UserVocation> uservacation = vocationbl.GetVocationList();
                if (uservacation != null)
                {
                    ddlWork.DataSource = uservacation;
                    ddlWork.DataTextField = "VocationName";
                    ddlWork.DataValueField = "VocationId";
                    ddlWork.DataBind();

                }
                // The placeholder is inserted after DataBind because binding replaces the list's
                // items. Its value 0 means nothing chosen, and the save path converts it to 0.
                ddlWork.Items.Insert(0, new ListItem("------", "0"));
                #endregion
                #region 收入
                List<UserIncome> userincome = incomebl.GetIncomeList();
                if (userincome != null)
                {
                    ddlIncome.DataSource = userincome;
                    ddlIncome.DataTextField = "IncomeName";
                    ddlIncome.DataValueField = "IncomeId";
                    ddlIncome.DataBind();
                }
                ddlIncome.Items.Insert(0, new ListItem("------", "0"));
                #endregion
                #region 兴趣
                // Interests get no placeholder; the user simply leaves every box unticked.
                List<UserInterest> userinterest = interestbl.GetInterestList();
                if (userinterest != null)
                {
                    CheckBoxList1.DataSource = userinterest;
                    CheckBoxList1.DataTextField = "InterestName";
                    CheckBoxList1.DataValueField = "InterestId";
                    CheckBoxList1.DataBind();
                }
                #endregion
                if (retuStrUser.Equals(b2cCommon.def.SUCCESS))
                {
                    #region 用户的基本信息
                    #region 用户名
                    lblUserId.Text = usermodel.UserName;
                    #endregion
                    #region 昵称
                    txtNickName.Text = usermodel.NickName;
                    #endregion
                    #region 真实姓名
                    txtRealName.Text = usermodel.RealName;
                    #endregion
                    #region 性别
                    // Any value other than the male text, including an empty one, ticks the woman
                    // radio button.
                    if (usermodel.Sex == "男")
                    {
                        radman.Checked = true;
                    }
                    else
                    {
                        radwoman.Checked = true;
                    }
                    #endregion
                    #region 出生日期
                    DateTime strbirth = usermodel.Birthday;
                    // Either of these two date texts counts as no birthday and selects "0" in all
                    // three lists. The comparison depends on the text that the current culture's
                    // DateTime.ToString produces.
                    if (strbirth.ToString() == "1900-1-1 0:00:00" || strbirth.ToString().Equals("0001-1-1 0:00:00"))
                    {
                        ddlyear.SelectedValue = "0";
                        ddlMonth.SelectedValue = "0";
                        ddldata.SelectedValue = "0";
                    }
                    else
                    {
                        ddlyear.SelectedValue = strbirth.Year.ToString();

                        // Month and day list values are two digits: May becomes 05, and 12 stays
                        // 12. SelectedValue must match an existing item's value exactly.
                        if (strbirth.Month <= 9)
                        {
                            ddlMonth.SelectedValue = "0" + strbirth.Month.ToString();
                        }
                        else
                        {
                            ddlMonth.SelectedValue = strbirth.Month.ToString();
                        }

                        if (strbirth.Day <= 9)
                        {
                            ddldata.SelectedValue = "0" + strbirth.Day.ToString();
                        }
                        else
                        {
                            ddldata.SelectedValue = strbirth.Day.ToString();
                        }
                    }
                    #endregion
                    #region 联系
                 
                    countryid = usermodel.CountryId;
                    provinceid = usermodel.ProvinceId;
                    cityid = usermodel.CityId;
                    regionid = usermodel.RegionId;

                    txtAddress.Text = usermodel.Address;
                    txtPostCode.Value = usermodel.PostalCode;
                    txtIDCard.Text = usermodel.IdentityCard;
                    txtMobliePhone.Text = usermodel.MobilePhone;
                    txtTel.Text = usermodel.Tel;
                    txtMsn.Text = usermodel.Msn;
                    txtQQ.Text = usermodel.QQ;
                    #endregion
                    #region 判断兴趣是否匹配
                    // Ticks each checkbox whose value equals an interest id the user has; ids with
                    // no matching box are passed over.
                    for (int i = 0; i < usermodel.InterestList.Count; i++)
                    {
                        for (int j = 0; j < CheckBoxList1.Items.Count; j++)
                        {

                            if (CheckBoxList1.Items[j].Value == usermodel.InterestList[i].InterestId.ToString())
                            {
                                CheckBoxList1.Items[j].Selected = true;
                            }
                        }
                    }
                    #endregion
                    #region 判断什么职业
                    // This selection works only because ddlWork was bound above; a stored id of 0
                    // selects the placeholder.
                    ddlWork.SelectedValue = usermodel.VocationId.ToString();
                    #endregion
                    #region 收入
                    ddlIncome.SelectedValue = usermodel.IncomeId.ToString();
                    #endregion
                    #region 备注
                    txtIntro.Text = usermodel.Intro;
                    #endregion
                    #endregion
                }
            }
        }


        //修改基本资料
        protected void linkBtnEdit_Click(object sender, EventArgs e)
        {
            b2cModel.UserInfo model = new b2cModel.UserInfo();

            // The id comes from the login state rather than from the form, so a save always
            // targets the current user.
            model.UserId = b2cWebBLL.UserLoginBL.Instance.UserId;
            #region 修改用户的名称
            model.UserName = lblUserId.Text;
            #endregion
            #region 昵称
            model.NickName = txtNickName.Text;
            #endregion
            #region 真实姓名
            model.RealName = txtRealName.Text;
            #endregion
            #region 性别
            if (radman.Checked)
            {
                model.Sex = "男";
            }
            else
            {
                model.Sex = "女";
            }
            #endregion
            #region 出生日期
            string chooseyear = ddlyear.SelectedValue;
            string choosemonth = ddlMonth.SelectedValue;
            string choosedata = ddldata.SelectedValue;

            // The birthday is set only when all three lists hold a real choice. For example, 1990,
            // 05 and 07 parse as 1990-05-07, while any 0 leaves the model's default date.
            if (chooseyear != "0" && choosemonth != "0" && choosedata != "0")
            {
                model.Birthday = DateTime.Parse(chooseyear + "-" + choosemonth + "-" + choosedata);
            }
            #endregion
            #region 联系方式
            //国家地区
            model.CountryId = SiteCommon.Common.GetInt(stCountry.Value);
            //省
            model.ProvinceId = SiteCommon.Common.GetInt(Request.Form["stProvince"].ToString());
            //市
            model.CityId = SiteCommon.Common.GetInt(Request.Form["stCity"].ToString());
            //区域
            model.RegionId = SiteCommon.Common.GetInt(Request.Form["stRegion"].ToString());
            // The same ids are also copied into the public fields, so the page rendered after the
            // postback carries the submitted selection.
            countryid = SiteCommon.Common.GetInt(stCountry.Value);
            provinceid = SiteCommon.Common.GetInt(Request.Form["stProvince"].ToString());
            cityid = SiteCommon.Common.GetInt(Request.Form["stCity"].ToString());
            regionid = SiteCommon.Common.GetInt(Request.Form["stRegion"].ToString());

            //地址
            model.Address = txtAddress.Text;
            //邮编
            model.PostalCode = txtPostCode.Value;
            //证件号码
            model.IdentityCard = txtIDCard.Text;
            model.MobilePhone = txtMobliePhone.Text;
            model.Tel = txtTel.Text;
            model.Msn = txtMsn.Text;
            model.QQ = txtQQ.Text;
            #endregion

            #region 兴趣爱好
            // Selected interest values are joined with a trailing comma: ticking items with values
            // 2 and 5 gives "2,5,", and ticking none gives an empty string.
            string chooseint = "";
            for (int i = 0; i < CheckBoxList1.Items.Count; i++)
            {
                if (CheckBoxList1.Items[i].Selected)
                {
                    chooseint += CheckBoxList1.Items[i].Value + ",";
                }
            }
            model.InterestIdList = chooseint;
            #endregion

            #region 判断职业
            // The placeholder's value "0" converts to 0, meaning no vocation; the same applies to
            // income below.
            model.VocationId = Convert.ToInt16(ddlWork.SelectedValue);
            #endregion

            #region 收入
            model.IncomeId = Convert.ToInt16(ddlIncome.SelectedValue);
            #endregion

            #region 备注
            model.Intro = txtIntro.Text;
            #endregion

            string retuStr = userinfobl.EditInfo(model);
            // The result is shown by a script alert written into lbltest, and on failure the
            // status text is added to the alert message.
            if (retuStr.Equals(b2cCommon.def.SUCCESS))
            {
                lbltest.Text = "<script>alert('修改成功！')</script>";
            }
            else
            {
                lbltest.Text = "<script>alert('修改失败！" + retuStr + "');</script>";
            }
        }
    }
}
