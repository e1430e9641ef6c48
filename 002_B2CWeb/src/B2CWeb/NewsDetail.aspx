<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="NewsDetail.aspx.cs" Inherits="b2cWeb.NewsDetail" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>文章 - 示例商城</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="top1" runat="server" />
<div style="float:right;width:220px"><h4>热门商品</h4><%= _hotGoods %><h4>热门文章</h4><%= _hotArticle %></div>
<h2><asp:Label ID="lblTitile" runat="server" /></h2>
<p><asp:Label ID="lblbrief" runat="server" /></p>
<div><asp:Label ID="lblArticleContent" runat="server" /></div>
</form>
</body>
</html>
