<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ChangeEmail.aspx.cs" Inherits="b2cWeb.user.ChangeEmail" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<%@ Register Src="~/UserControl/UserLeft.ascx" TagName="UserLeft" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改邮箱 - 示例商城</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="top1" runat="server" />
<uc:UserLeft ID="UserLeft1" runat="server" />
<div style="margin-left:180px">
<h2>修改登录邮箱</h2>
<table>
<tr><td>登录密码</td><td><asp:TextBox ID="txtNewPwd1" runat="server" TextMode="Password" /></td></tr>
<tr><td>新邮箱</td><td><asp:TextBox ID="txtnewEmail" runat="server" /></td></tr>
</table>
<asp:LinkButton ID="linbtnEditEmail" runat="server" OnClick="linbtnEditEmail_Click">修改</asp:LinkButton>
<asp:Label ID="Label1" runat="server" ForeColor="Red" />
</div>
</form>
</body>
</html>
