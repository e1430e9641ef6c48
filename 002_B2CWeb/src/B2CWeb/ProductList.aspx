<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProductList.aspx.cs" Inherits="b2cWeb.ProductList" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>商品列表 - 示例商城</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="top" runat="server" />
<%= Cname %>
<div style="float:left;width:220px"><%= _cateInfo %></div>
<div style="margin-left:240px">
排序：<a href="ProductList.aspx?sort=1<%= url1 %>">上架时间↑</a> <a href="ProductList.aspx?sort=2<%= url1 %>">上架时间↓</a>
<a href="ProductList.aspx?sort=3<%= url1 %>">价格↑</a> <a href="ProductList.aspx?sort=4<%= url1 %>">价格↓</a>
每页：<a href="ProductList.aspx?PageSize=12<%= url %>"><img src="<%= sPageSize12Img %>" alt="12" /></a>
<a href="ProductList.aspx?PageSize=24<%= url %>"><img src="<%= sPageSize24Img %>" alt="24" /></a>
<a href="ProductList.aspx?PageSize=36<%= url %>"><img src="<%= sPageSize36Img %>" alt="36" /></a>
<%= List %>
<p>共 <%= AspNetPager1.RecordCount %> 件，第 <%= _pageIndex %> 页
<% if (_pageIndex > 1) { %><a href="ProductList.aspx?page=<%= _pageIndex - 1 %>&amp;PageSize=<%= _pageSize %><%= url %>">上一页</a><% } %>
<% if (_pageIndex * _pageSize < AspNetPager1.RecordCount) { %><a href="ProductList.aspx?page=<%= _pageIndex + 1 %>&amp;PageSize=<%= _pageSize %><%= url %>">下一页</a><% } %></p>
<webdiyer:AspNetPager ID="AspNetPager1" runat="server" Visible="false" OnPageChanging="AspNetPager1_PageChanging" />
</div>
</form>
</body>
</html>
