<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserInfo.aspx.cs" Inherits="b2cWeb.user.UserInfo" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<%@ Register Src="~/UserControl/UserLeft.ascx" TagName="UserLeft" TagPrefix="uc" %>
<%@ Import Namespace="b2cWebBLL" %>
<%@ Import Namespace="b2cModel" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>个人资料 - 示例商城</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="top1" runat="server" />
<uc:UserLeft ID="UserLeft1" runat="server" />
<div style="margin-left:180px">
<script runat="server">
    //出生日期的年、月、日选项
    void FillDate(object sender, EventArgs e)
    {
        DropDownList l = (DropDownList)sender;
        int a = 1, b = (l == ddldata) ? 31 : 12;
        if (l == ddlyear) { a = 1900; b = DateTime.Now.Year; }
        l.Items.Add(new ListItem("--", "0"));
        for (int i = a; i <= b; i++) l.Items.Add(i.ToString(l == ddlyear ? "0" : "00"));
    }
    //各国的省、市、区，选中保存的国家、省、市、区
    protected override void OnPreRender(EventArgs e)
    {
        foreach (HtmlSelect s in new[] { stProvince, stCity, stRegion }) { s.Items.Clear(); s.Items.Add(new ListItem("------", "0")); }
        foreach (ListItem c in stCountry.Items)
            foreach (Province p in new ProvinceBL().GetProvinceList(int.Parse(c.Value)))
            {
                stProvince.Items.Add(new ListItem(p.ProvinceName, p.ProvinceId.ToString()));
                foreach (City t in new CityBL().GetCityList(p.ProvinceId))
                {
                    stCity.Items.Add(new ListItem(t.CityName, t.CityId.ToString()));
                    foreach (Region r in new RegionBL().GetRegionByCity(t.CityId)) stRegion.Items.Add(new ListItem(r.RegionName, r.RegionId.ToString()));
                }
            }
        stCountry.Value = countryid.ToString(); stProvince.Value = provinceid.ToString(); stCity.Value = cityid.ToString(); stRegion.Value = regionid.ToString();
        base.OnPreRender(e);
    }
</script>
<h2>个人资料</h2>
<table>
<tr><td>用户名</td><td><asp:Label ID="lblUserId" runat="server" /></td></tr>
<tr><td>昵称</td><td><asp:TextBox ID="txtNickName" runat="server" /></td></tr>
<tr><td>真实姓名</td><td><asp:TextBox ID="txtRealName" runat="server" /></td></tr>
<tr><td>性别</td><td><asp:RadioButton ID="radman" runat="server" GroupName="sex" Text="男" /><asp:RadioButton ID="radwoman" runat="server" GroupName="sex" Text="女" /></td></tr>
<tr><td>出生日期</td><td><asp:DropDownList ID="ddlyear" runat="server" OnInit="FillDate" />年<asp:DropDownList ID="ddlMonth" runat="server" OnInit="FillDate" />月<asp:DropDownList ID="ddldata" runat="server" OnInit="FillDate" />日</td></tr>
<tr><td>国家</td><td><select id="stCountry" runat="server"><option value="0">------</option></select></td></tr>
<tr><td>省/市/区</td><td><select id="stProvince" runat="server"></select><select id="stCity" runat="server"></select><select id="stRegion" runat="server"></select></td></tr>
<tr><td>地址</td><td><asp:TextBox ID="txtAddress" runat="server" /></td></tr>
<tr><td>邮编</td><td><input type="text" id="txtPostCode" runat="server" /></td></tr>
<tr><td>身份证号</td><td><asp:TextBox ID="txtIDCard" runat="server" /></td></tr>
<tr><td>手机</td><td><asp:TextBox ID="txtMobliePhone" runat="server" /></td></tr>
<tr><td>电话</td><td><asp:TextBox ID="txtTel" runat="server" /></td></tr>
<tr><td>MSN</td><td><asp:TextBox ID="txtMsn" runat="server" /></td></tr>
<tr><td>QQ</td><td><asp:TextBox ID="txtQQ" runat="server" /></td></tr>
<tr><td>职业</td><td><asp:DropDownList ID="ddlWork" runat="server" /></td></tr>
<tr><td>收入</td><td><asp:DropDownList ID="ddlIncome" runat="server" /></td></tr>
<tr><td>兴趣</td><td><asp:CheckBoxList ID="CheckBoxList1" runat="server" RepeatDirection="Horizontal" /></td></tr>
<tr><td>自我介绍</td><td><asp:TextBox ID="txtIntro" runat="server" TextMode="MultiLine" /></td></tr>
</table>
<asp:LinkButton ID="linkBtnEdit" runat="server" OnClick="linkBtnEdit_Click">保存</asp:LinkButton>
<asp:Label ID="lbltest" runat="server" />
</div>
</form>
</body>
</html>
