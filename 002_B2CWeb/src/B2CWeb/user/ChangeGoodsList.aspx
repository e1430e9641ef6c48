<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ChangeGoodsList.aspx.cs" Inherits="b2cWeb.user.ChangeGoodsList" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<%@ Register Src="~/UserControl/UserLeft.ascx" TagName="UserLeft" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>退换货 - 示例商城</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="top1" runat="server" />
<uc:UserLeft ID="userleft" runat="server" />
<div style="margin-left:180px">
<h2>退换货</h2>
<asp:Repeater ID="repGoodsList" runat="server"><ItemTemplate><div><%# Container.DataItem %></div></ItemTemplate></asp:Repeater>
<div id="divShow" runat="server" visible="false">您没有退换货记录。</div>
</div>
</form>
</body>
</html>
