<%@ Page Language="C#" AutoEventWireup="true" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>密码已重设 - 示例商城</title></head>
<body>
<uc:top ID="top1" runat="server" />
<h2>密码已重设</h2>
<p>您的新密码已生效，请<a href="UserLogin.aspx">登录</a>。</p>
</body>
</html>
