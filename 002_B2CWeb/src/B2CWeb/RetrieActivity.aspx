<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RetrieActivity.aspx.cs" Inherits="b2cWeb.RetrieActivity" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>重发激活码 - 示例商城</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="top1" runat="server" />
<h2>重新获取激活码</h2>
<table>
<tr><td>注册邮箱</td><td><asp:TextBox ID="txtEmail" runat="server" /></td></tr>
<tr><td>验证码</td><td><asp:TextBox ID="txtvalCode" runat="server" Columns="6" /> <img src="CheckCode.aspx?flag=4" alt="验证码" onclick="this.src='CheckCode.aspx?flag=4&amp;'+Math.random()" /></td></tr>
</table>
<asp:LinkButton ID="forgetPW" runat="server" OnClick="forgetPW_Click1">发送激活码</asp:LinkButton>
<asp:LinkButton ID="userRegist" runat="server" OnClientClick="location.href='UserRegister.aspx';return false;">注册新用户</asp:LinkButton>
<asp:Label ID="Label1" runat="server" ForeColor="Red" Visible="false" />
</form>
</body>
</html>
