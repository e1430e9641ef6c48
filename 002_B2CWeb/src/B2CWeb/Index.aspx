<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Index.aspx.cs" Inherits="b2cWeb.Index" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>首页 - 示例商城</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="top" runat="server" />
<div style="float:left;width:220px"><%= _cateInfo %></div>
<div style="margin-left:240px">
<h3>精品推荐</h3><%= Best %>
<h3>推荐商品</h3><%= Recommend %>
<h3>热门商品</h3><%= HotGoods %>
<h3>新品发布</h3><%= NewInfo %>
<h3>特价打捞</h3><%= PromoteGoods %>
<%= HotGoodsInfo %>
<%= ArticleInfo %>
<h3>海上课堂</h3><%= Article %>
</div>
</form>
</body>
</html>
