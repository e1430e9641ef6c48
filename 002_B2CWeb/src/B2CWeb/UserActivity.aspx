<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserActivity.aspx.cs" Inherits="b2cWeb.UserActivity" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>激活账户 - 示例商城</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="top1" runat="server" />
<div id="main" runat="server">
<h2>激活账户</h2>
<table>
<tr><td>注册邮箱</td><td><asp:TextBox ID="txtEmail" runat="server" /></td></tr>
<tr><td>激活码</td><td><asp:TextBox ID="txtActivationCode" runat="server" /></td></tr>
</table>
<asp:LinkButton ID="linkbtnActity" runat="server" OnClick="linkbtnActity_Click">激活</asp:LinkButton>
<asp:LinkButton ID="linkbtnClear" runat="server" OnClick="linkbtnClear_Click">清除</asp:LinkButton>
<a href="RetrieActivity.aspx">重新获取激活码</a>
<asp:Label ID="Label1" runat="server" ForeColor="Red" Visible="false" />
</div>
</form>
</body>
</html>
