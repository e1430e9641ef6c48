<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MyAddress.aspx.cs" Inherits="b2cWeb.user.MyAddress" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<%@ Register Src="~/UserControl/UserLeft.ascx" TagName="UserLeft" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>收货地址 - 示例商城</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="top1" runat="server" />
<uc:UserLeft ID="UserLeft1" runat="server" />
<div style="margin-left:180px">
<h2>收货地址</h2>
<table>
<tr><td>收货人</td><td><input type="text" id="txtName" runat="server" /></td></tr>
<tr><td>国家</td><td><select id="stCountry" runat="server"></select></td></tr>
<tr><td>省/市/区编号</td><td><select id="stProvince" runat="server"></select><select id="stCity" runat="server"></select><select id="stRegion" runat="server"></select></td></tr>
<tr><td>邮编</td><td><input type="text" id="txtPostCode" runat="server" /></td></tr>
<tr><td>地址</td><td><input type="text" id="txtAddress" runat="server" /></td></tr>
<tr><td>手机</td><td><input type="text" id="txtPhone" runat="server" /></td></tr>
<tr><td>电话</td><td><input type="text" id="txtTel" runat="server" /></td></tr>
</table>
</div>
</form>
</body>
</html>
