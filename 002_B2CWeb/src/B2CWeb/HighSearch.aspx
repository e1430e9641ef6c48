<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="HighSearch.aspx.cs" Inherits="b2cWeb.HighSearch" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>高级搜索 - 示例商城</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="top1" runat="server" />
<h2>高级搜索</h2>
<table>
<tr><td>关键字</td><td><input type="text" id="kw" /></td></tr>
<tr><td>商品名称</td><td><input type="text" id="gn" /></td></tr>
<tr><td>商品类型</td><td><select id="TypeId"><option value="0">全部</option></select></td></tr>
<tr><td>商品分类</td><td><select id="cid"><option value="0">全部</option></select></td></tr>
<tr><td>价格</td><td><input type="text" id="minP" size="6" /> - <input type="text" id="maxP" size="6" /></td></tr>
<tr><td>新品</td><td><select id="nd"><option value="0">不限</option><option value="7">7天内</option><option value="30">30天内</option><option value="90">90天内</option></select></td></tr>
</table>
<input type="button" value="搜索" onclick="highSearch()" />
<script type="text/javascript">
    function fill(url, id, value, text) {
        ajaxPost(url, {}, function (r) {
            try { var list = eval(r); } catch (e) { return; }
            for (var i = 0; i < list.length; i++) {
                var o = document.createElement("option"); o.value = list[i][value];
                o.text = (list[i].Level ? new Array(list[i].Level).join("-") : "") + list[i][text];
                document.getElementById(id).appendChild(o);
            }
        });
    }
    fill("/AjaxData/GoodsTypeList.ashx", "TypeId", "TypeId", "TypeName");
    fill("/AjaxData/CategoryList.ashx", "cid", "CategoryId", "CategoryName");
    function highSearch() {
        var q = [], ids = ["kw", "gn", "TypeId", "cid", "minP", "maxP", "nd"];
        for (var i = 0; i < ids.length; i++) {
            var v = document.getElementById(ids[i]).value;
            if (v != "" && v != "0") q.push(ids[i] + "=" + encodeURIComponent(v));
        }
        location.href = "ProductList.aspx?" + q.join("&");
    }
</script>
</form>
</body>
</html>
