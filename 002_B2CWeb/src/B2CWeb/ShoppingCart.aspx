<%@ Page Language="C#" AutoEventWireup="true" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>购物车 - 示例商城</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="top1" runat="server" />
<h2>购物车</h2>
<table border="1" cellspacing="0">
<thead><tr><th>编号</th><th>商品</th><th>属性</th><th>单价</th><th>数量</th><th>积分</th><th>小计</th><th></th></tr></thead>
<tbody id="cartRows"></tbody>
</table>
<p id="cartStat"></p>
<div id="gifts"></div>
<p><input type="button" value="清空购物车" onclick="cart({ Action: 5 })" /> <a href="/Index.aspx">继续购物</a> <a href="/Shopping/CheckOut.aspx"><b>去结算</b></a></p>
<script type="text/javascript">
    //购物车操作后刷新列表
    function cart(data) {
        ajaxPost("/AjaxData/ShoppingCartAjax.ashx", data, function (r) { if (r != "000000") alert(r); list(); });
    }
    function list() {
        ajaxPost("/AjaxData/ShoppingCartAjax.ashx", { Action: 6 }, function (r) {
            var rows = "";
            try { var l = eval(r); } catch (e) { document.getElementById("cartRows").innerHTML = "<tr><td colspan='8'>" + r + "</td></tr>"; document.getElementById("cartStat").innerHTML = ""; return; }
            for (var i = 1; i < l.length; i++) {
                var g = l[i], id = "'" + g.GoodsIdentity + "'";
                rows += "<tr><td>" + g.GoodsNo + "</td><td><a href='/ProductInfo.aspx?goodsId=" + g.GoodsId + "'>" + g.GoodsName + "</a>" + (g.GiftFlag ? "(礼品)" : "")
                    + "</td><td>" + g.GoodsAttrDes + "</td><td>" + g.GoodsPrice + "</td><td><input size='3' value='" + g.Numeric
                    + "' onchange=\"cart({Action:2,GoodsIdentity:" + id + ",Numeric:this.value})\" /></td><td>" + g.PresentIntegralTotal + "</td><td>" + g.Amount
                    + "</td><td><a href=\"javascript:cart({Action:4,GoodsIdentity:" + id + "})\">删除</a> <a href=\"javascript:cart({Action:3,GoodsIdentity:" + id + "})\">移到收藏夹</a>"
                    + (g.GoodsIdentity.split("_").length > 2 ? " <a href=\"javascript:gifts(" + id + ")\">选择赠品</a>" : "") + "</td></tr>";
            }
            document.getElementById("cartRows").innerHTML = rows;
            document.getElementById("cartStat").innerHTML = "商品数量：" + l[0].GoodsNumber + "，商品金额：" + l[0].GoodsAmount + "，应付金额：" + l[0].FactAmount
                + "，赠送积分：" + l[0].PresentIntegral + "，赠送金额：" + l[0].PresentAmount;
        });
    }
    //活动赠品列表
    function gifts(goodsIdentity) {
        ajaxPost("/AjaxData/ShoppingCartAjax.ashx", { Action: 7, GoodsIdentity: goodsIdentity }, function (r) {
            var s = "";
            try { var l = eval(r); } catch (e) { document.getElementById("gifts").innerHTML = r; return; }
            for (var i = 0; i < l.length; i++)
                s += "<div>" + l[i].GoodsNo + " " + l[i].GoodsName + " <a href=\"javascript:cart({Action:1,Numeric:1,GoodsIdentity:'" + l[i].GoodsId + ":" + goodsIdentity + "'})\">选这个赠品</a></div>";
            document.getElementById("gifts").innerHTML = s;
        });
    }
    list();
</script>
</form>
</body>
</html>
