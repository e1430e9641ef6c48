<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MyGrade.aspx.cs" Inherits="b2cWeb.user.MyGrade" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<%@ Register Src="~/UserControl/UserLeft.ascx" TagName="UserLeft" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>会员等级 - 示例商城</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="top1" runat="server" />
<uc:UserLeft ID="UserLeft1" runat="server" />
<div style="margin-left:180px">
<h2>会员等级</h2>
<p>您的等级：<asp:Label ID="labGrade" runat="server" /></p>
<p>累计积分：<asp:Label ID="lblIntegral" runat="server" /></p>
</div>
</form>
</body>
</html>
