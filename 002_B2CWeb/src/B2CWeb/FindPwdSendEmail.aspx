<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FindPwdSendEmail.aspx.cs" Inherits="b2cWeb.FindPwdSendEmail" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>邮件已发送 - 示例商城</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="top1" runat="server" />
<h2>邮件已发送</h2>
<p>邮件已发到 <%= HttpUtility.HtmlEncode(Request.QueryString["E_mail"]) %>，请<a href="<%= emailUrl %>" target="_blank">登录您的邮箱</a>查收。</p>
<asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>
