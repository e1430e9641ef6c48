<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserRegistSuccess.aspx.cs" Inherits="b2cWeb.UserRegistSuccess" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>注册成功 - 示例商城</title></head>
<body>
<uc:top ID="top1" runat="server" />
<h2>注册成功</h2>
<p>激活邮件已发到 <%= HttpUtility.HtmlEncode(Request.QueryString["email"]) %>，请<a href="<%= emailUrl %>" target="_blank">登录您的邮箱</a>点击激活链接，或到<a href="UserActivity.aspx">激活页面</a>输入激活码。</p>
<asp:Label ID="Label1" runat="server" />
</body>
</html>
