<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="top.ascx.cs" Inherits="b2cWeb.UserControl.top" %>
<div id="top">
    <a href="/Index.aspx"><b>示例商城</b></a> |
    <a href="/ProductList.aspx">全部商品</a> |
    <a href="/Type_Index.aspx?typeId=2">服装</a> <a href="/Type_Index.aspx?typeId=3">箱包</a> <a href="/Type_Index.aspx?typeId=5">家居</a> <a href="/Type_Index.aspx?typeId=6">其他</a> |
    <input type="text" id="topKeyword" size="16" /><input type="button" value="搜索" onclick="location.href='/ProductList.aspx?kw='+encodeURIComponent(document.getElementById('topKeyword').value)" />
    <a href="/HighSearch.aspx">高级搜索</a> |
    <a href="/ShoppingCart.aspx">购物车</a> |
    <% if (b2cWebBLL.UserLoginBL.Instance.IsLogin()) { %>
    <%= HttpUtility.HtmlEncode(b2cWebBLL.UserLoginBL.Instance.Email) %>
    <a href="/user/UserIndex.aspx">用户中心</a> <a href="/UserLogin.aspx?Action=LogOut">退出</a>
    <% } else { %>
    <a href="/UserLogin.aspx">登录</a> <a href="/UserRegister.aspx">注册</a>
    <% } %>
    <hr />
</div>
<script type="text/javascript">
    //异步提交表单数据，回调返回的文本
    function ajaxPost(url, data, callback) {
        var xhr = new XMLHttpRequest(), s = [];
        for (var k in data) s.push(k + "=" + encodeURIComponent(data[k]));
        xhr.open("POST", url, true);
        xhr.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
        xhr.onreadystatechange = function () { if (xhr.readyState == 4) callback(xhr.responseText); };
        xhr.send(s.join("&"));
    }
    //放进购物车
    function ShoppingAddInfo(goodsIdentity) {
        ajaxPost("/AjaxData/ShoppingCartAjax.ashx", { Action: 1, GoodsIdentity: goodsIdentity, Numeric: 1 }, function (r) {
            if (r == "000000") { if (confirm("已放进购物车，去结算吗？")) location.href = "/ShoppingCart.aspx"; }
            else alert(r);
        });
    }
</script>
