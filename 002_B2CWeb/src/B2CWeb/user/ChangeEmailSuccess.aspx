<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ChangeEmailSuccess.aspx.cs" Inherits="b2cWeb.user.ChangeEmailSuccess" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>邮箱已修改 - 示例商城</title></head>
<body>
<form id="Form1" runat="server">
<uc:top ID="top1" runat="server" />
<h2>邮箱已修改</h2>
<p>您的登录邮箱已改为 <asp:Label ID="Label1" runat="server" />，请到新邮箱查收激活邮件。</p>
</form>
</body>
</html>
