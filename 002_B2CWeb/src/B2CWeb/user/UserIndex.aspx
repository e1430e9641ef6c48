<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserIndex.aspx.cs" Inherits="b2cWeb.user.UserIndex" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<%@ Register Src="~/UserControl/UserLeft.ascx" TagName="UserLeft" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>用户中心 - 示例商城</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="top1" runat="server" />
<uc:UserLeft ID="userleft" runat="server" />
<div style="margin-left:180px">
<h3 id="orders">我的订单</h3>
订单号 <input type="text" id="oNo" size="12" /> 状态 <input type="text" id="oStatus" size="3" />
下单日期 <input type="text" id="oBegin" size="10" /> - <input type="text" id="oEnd" size="10" />
<input type="button" value="查询" onclick="orderList(1)" />
<table border="1" cellspacing="0"><thead><tr><th>订单号</th><th>收货人</th><th>支付方式</th><th>金额</th><th>状态</th><th>下单时间</th><th></th></tr></thead><tbody id="orderRows"></tbody></table>
<span id="orderPages"></span>
<script type="text/javascript">
    //我的订单(分页)
    function orderList(page) {
        ajaxPost("/AjaxData/OrderList.ashx", { pageIndex: page, pageSize: 10, OrderNo: document.getElementById("oNo").value,
            OrderStatus: document.getElementById("oStatus").value, OrderTimeBegin: document.getElementById("oBegin").value,
            OrderTimeEnd: document.getElementById("oEnd").value }, function (r) {
            var rows = "", pages = "";
            try { var list = eval(r); } catch (e) { document.getElementById("orderRows").innerHTML = "<tr><td colspan='7'>" + r + "</td></tr>"; return; }
            for (var i = 1; i < list.length; i++) {
                var o = list[i];
                rows += "<tr><td><a href='MyOrderInfo.aspx?orderId=" + o.OrderId + "'>" + o.OrderNo + "</a></td><td>" + o.ReceiverName + "</td><td>" + o.PaymentName
                    + "</td><td>" + o.GoodsAmount + "</td><td>" + o.StatusName + "</td><td>" + o.OrderTime
                    + "</td><td><a href='javascript:feedback(" + o.OrderId + "," + o.UserId + ",\"" + o.OrderNo + "\")'>确认收货</a></td></tr>";
            }
            for (var p = 1; p <= Math.ceil(list[0].RecordCount / 10); p++) pages += p == page ? p + " " : "<a href='javascript:orderList(" + p + ")'>" + p + "</a> ";
            document.getElementById("orderRows").innerHTML = rows;
            document.getElementById("orderPages").innerHTML = pages;
        });
    }
    //确认收货并留言
    function feedback(orderId, userId, orderNo) {
        var msg = prompt("确认收到订单 " + orderNo + " 的商品，留言：", "");
        if (msg == null) return;
        var d = new Date();
        ajaxPost("/AjaxData/UserReceivingFeedback.ashx", { orderId: orderId, userId: userId, orderNo: orderNo, backMessage: msg,
            backTime: d.getFullYear() + "-" + (d.getMonth() + 1) + "-" + d.getDate() + " " + d.getHours() + ":" + d.getMinutes() + ":" + d.getSeconds() }, function (r) { alert(r == "000000" ? "已确认收货" : r); });
    }
    orderList(1);
</script>
<h3>到货提醒（收藏的缺货商品已到货）</h3>
<asp:Repeater ID="repGoodsAwork" runat="server"><ItemTemplate>
<div><a href="/ProductInfo.aspx?goodsId=<%# Eval("GoodsId") %>"><%# Eval("GoodsName") %></a> ￥<%# Eval("ShopPrice") %></div>
</ItemTemplate></asp:Repeater>
<h3>当前活动</h3>
<asp:Repeater ID="repGoodsActivity" runat="server"><ItemTemplate>
<div><%# Eval("ActivityName") %></div>
</ItemTemplate></asp:Repeater>
<h3>我的最新留言</h3>
<asp:Repeater ID="repGoodsQuestion" runat="server"><ItemTemplate>
<div><b><%# Eval("Title") %></b> <%# Eval("AddTime") %><br /><%# Eval("MessageContent") %><br />回复：<%# Eval("BackContent") %></div>
</ItemTemplate></asp:Repeater>
<h3>我的最新评论</h3>
<asp:Repeater ID="repGoodsComment" runat="server"><ItemTemplate>
<div><b><%# Eval("Title") %></b> (<%# Eval("MyGoodsInfo.GoodsName") %>) <%# Eval("AddTime") %><br /><%# Eval("CommentContent") %></div>
</ItemTemplate></asp:Repeater>
</div>
</form>
</body>
</html>
