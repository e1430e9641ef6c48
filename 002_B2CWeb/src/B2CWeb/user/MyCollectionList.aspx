<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MyCollectionList.aspx.cs" Inherits="b2cWeb.user.MyCollectionList" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<%@ Register Src="~/UserControl/UserLeft.ascx" TagName="UserLeft" TagPrefix="uc" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>我的收藏 - 示例商城</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="top1" runat="server" />
<uc:UserLeft ID="userleft" runat="server" />
<div style="margin-left:180px">
<h2>我的收藏</h2>
<div id="divShow" runat="server" visible="false">您还没有收藏商品。</div>
<table border="1" cellspacing="0"><tr><th>编号</th><th>商品</th><th>价格</th><th></th></tr>
<asp:Repeater ID="rep1" runat="server"><ItemTemplate>
<tr><td><%# Eval("MyGoodsInfo.GoodsNo") %></td><td><a href="/ProductInfo.aspx?goodsId=<%# Eval("GoodsId") %>"><%# Eval("MyGoodsInfo.GoodsName") %></a></td><td>￥<%# Eval("MyGoodsInfo.ShopPrice") %></td>
<td><a href="javascript:ShoppingAddInfo(<%# Eval("GoodsId") %>)">放进购物车</a> <asp:LinkButton ID="lbDel" runat="server" CommandName='<%# Eval("GCId") %>' OnCommand="del_command" OnClientClick="return confirm('确定删除吗？')">删除</asp:LinkButton></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanging="aspNetpagerchanging" />
<asp:Label ID="lblInfo" runat="server" />
</div>
</form>
</body>
</html>
