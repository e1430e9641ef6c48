<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Type_Index.aspx.cs" Inherits="b2cWeb.Type_Index" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>频道 - 示例商城</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="top" runat="server" />
<h2><asp:Label ID="LabelTemp" runat="server" /></h2>
<div style="float:left;width:220px"><%= _cateInfo %></div>
<div style="margin-left:240px">
<h3>促销商品</h3><%= PromoteGoods %>
<h3>新品上架</h3><%= NewInfo %>
<h3>推荐商品</h3><%= Recommend %>
</div>
</form>
</body>
</html>
