<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UserLeft.ascx.cs" Inherits="b2cWeb.UserControl.UserLeft" %>
<div id="userLeft" style="float:left;width:160px">
    <h4>用户中心</h4>
    <ul>
        <li><a href="/user/UserIndex.aspx">我的首页</a></li>
        <li><a href="/user/UserIndex.aspx#orders">我的订单</a></li>
        <li><a href="/user/MyOrderProductList.aspx">评论已购商品</a></li>
        <li><a href="/user/MyGoodsList.aspx">已购商品</a></li>
        <li><a href="/user/ChangeGoodsList.aspx">退换货</a></li>
        <li><a href="/user/MyCollectionList.aspx">我的收藏</a></li>
        <li><a href="/user/MyQuestion.aspx">我的留言</a></li>
        <li><a href="/user/UserInfo.aspx">个人资料</a></li>
        <li><a href="/user/MyAddress.aspx">收货地址</a></li>
        <li><a href="/user/MyGrade.aspx">会员等级</a></li>
        <li><a href="/user/MyIntegral.aspx">我的积分</a></li>
        <li><a href="/user/ChangePassord.aspx">修改密码</a></li>
        <li><a href="/user/ChangeEmail.aspx">修改邮箱</a></li>
    </ul>
</div>
