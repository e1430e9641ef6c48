<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ChangePasswordAtForget.aspx.cs" Inherits="b2cWeb.ChangePasswordAtForget" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>设置新密码 - 示例商城</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="top1" runat="server" />
<h2>设置新密码</h2>
<table>
<tr><td>注册邮箱</td><td><asp:TextBox ID="txtEmail" runat="server" /></td></tr>
<tr><td>新密码</td><td><asp:TextBox ID="txtNewPwd1" runat="server" TextMode="Password" /> 6-20位字母或数字</td></tr>
<tr><td>确认新密码</td><td><asp:TextBox ID="txtNewPwd2" runat="server" TextMode="Password" /></td></tr>
<tr><td>验证码</td><td><asp:TextBox ID="txtCode" runat="server" Columns="6" /> <img src="CheckCode.aspx?flag=4" alt="验证码" onclick="this.src='CheckCode.aspx?flag=4&amp;'+Math.random()" /></td></tr>
</table>
<asp:LinkButton ID="linbtnEditPwd" runat="server" OnClick="linbtnEditPwd_Click">确定</asp:LinkButton>
<asp:Label ID="Label1" runat="server" ForeColor="Red" />
</form>
</body>
</html>
