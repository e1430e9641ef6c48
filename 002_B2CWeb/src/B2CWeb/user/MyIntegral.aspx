<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MyIntegral.aspx.cs" Inherits="b2cWeb.user.MyIntegral" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<%@ Register Src="~/UserControl/UserLeft.ascx" TagName="UserLeft" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>我的积分 - 示例商城</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="top1" runat="server" />
<uc:UserLeft ID="userleft1" runat="server" />
<div style="margin-left:180px">
<h2>我的积分</h2>
<p><asp:Label ID="tRealname" runat="server" />，您的积分：<asp:Label ID="tIntegrol" runat="server" /></p>
</div>
</form>
</body>
</html>
