<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MyOrderProductList.aspx.cs" Inherits="b2cWeb.user.MyOrderProductList" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<%@ Register Src="~/UserControl/UserLeft.ascx" TagName="UserLeft" TagPrefix="uc" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>评论已购商品 - 示例商城</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="top1" runat="server" />
<uc:UserLeft ID="userleft" runat="server" />
<div style="margin-left:180px">
<h2>评论已购商品</h2>
<div id="divShow" runat="server" visible="false">您还没有购买过商品。</div>
<table border="1" cellspacing="0"><tr><th>订单号</th><th>下单时间</th><th>商品</th><th>评论数</th><th></th></tr>
<asp:Repeater ID="rep1" runat="server"><ItemTemplate>
<tr><td><%# Eval("OrderNo") %></td><td><%# Eval("OrderTime") %></td><td><a href="/ProductInfo.aspx?goodsId=<%# Eval("MyGoodsInfo.GoodsId") %>"><%# Eval("MyGoodsInfo.GoodsName") %></a></td>
<td><%# Eval("MyGoodsInfo.CommentCount") %></td><td><a href="PublishComment.aspx?GoodsId=<%# Eval("MyGoodsInfo.GoodsId") %>&amp;GoodsName=<%# HttpUtility.UrlEncode((string)Eval("MyGoodsInfo.GoodsName")) %>">发表评论</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanging="aspNetpagerchanging" />
</div>
</form>
</body>
</html>
