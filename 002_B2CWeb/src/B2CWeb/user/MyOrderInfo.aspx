<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MyOrderInfo.aspx.cs" Inherits="b2cWeb.user.MyOrderInfo" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>订单详情 - 示例商城</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="top1" runat="server" />
<h2>订单详情 <asp:Label ID="lblOrderId" runat="server" /></h2>
<table>
<tr><td>收货人</td><td><asp:Label ID="lblname" runat="server" /></td></tr>
<tr><td>地址</td><td><asp:Label ID="lblAddress" runat="server" /></td></tr>
<tr><td>邮编</td><td><asp:Label ID="lblPostCode" runat="server" /></td></tr>
<tr><td>电话</td><td><asp:Label ID="lbltelephone" runat="server" /></td></tr>
<tr><td>手机</td><td><asp:Label ID="lblmodiletelephone" runat="server" /></td></tr>
<tr><td>支付方式</td><td><asp:Label ID="lblpayment" runat="server" /></td></tr>
<tr><td>送货方式</td><td><asp:Label ID="lblShipping" runat="server" /> <asp:Label ID="lbltime" runat="server" /></td></tr>
<tr><td>发票抬头</td><td><asp:Label ID="lblInvoiceName" runat="server" /></td></tr>
<tr><td>发票内容</td><td><asp:Label ID="lblInvoiceContent" runat="server" /></td></tr>
<tr><td>附言</td><td><asp:Label ID="lblRemark" runat="server" /></td></tr>
</table>
<table border="1" cellspacing="0">
<tr><th>编号</th><th>商品</th><th>属性</th><th>单价</th><th>数量</th><th>小计</th></tr>
<asp:Repeater ID="rep1" runat="server"><ItemTemplate>
<tr><td><%# Eval("MyGoodsInfo.GoodsNo") %></td><td><a href="/ProductInfo.aspx?goodsId=<%# Eval("GoodsId") %>"><%# Eval("MyGoodsInfo.GoodsName") %></a></td><td><%# Eval("GoodsAttrDes") %></td>
<td><%# Eval("GoodsPrice") %></td><td><%# Eval("GoodsNumber") %></td><td><%# Eval("Amount") %></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<p>订单金额：￥<asp:Label ID="lblGoodsPrice" runat="server" /></p>
</form>
</body>
</html>
