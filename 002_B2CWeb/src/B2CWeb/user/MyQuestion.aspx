<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MyQuestion.aspx.cs" Inherits="b2cWeb.user.MyQuestion" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<%@ Register Src="~/UserControl/UserLeft.ascx" TagName="UserLeft" TagPrefix="uc" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>我的留言 - 示例商城</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="top1" runat="server" />
<uc:UserLeft ID="userleft" runat="server" />
<div style="margin-left:180px">
<h2>我的留言</h2>
<div id="divShow" runat="server" visible="false">您还没有留言。</div>
<asp:Repeater ID="rep1" runat="server"><ItemTemplate>
<div><b><%# Eval("Title") %></b> (<%# Eval("MyGoodsInfo.GoodsName") %>) <%# Eval("AddTime") %><br /><%# Eval("MessageContent") %><br />回复：<%# Eval("BackContent") %></div><hr />
</ItemTemplate></asp:Repeater>
<webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanging="aspnetpager_pagechanging" />
</div>
</form>
</body>
</html>
