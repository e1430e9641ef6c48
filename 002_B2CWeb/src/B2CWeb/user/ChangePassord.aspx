<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ChangePassord.aspx.cs" Inherits="b2cWeb.user.ChangePassord" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<%@ Register Src="~/UserControl/UserLeft.ascx" TagName="UserLeft" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改密码 - 示例商城</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="top1" runat="server" />
<uc:UserLeft ID="UserLeft2" runat="server" />
<div style="margin-left:180px">
<h2>修改密码</h2>
<table>
<tr><td>旧密码</td><td><asp:TextBox ID="txtoldPwd" runat="server" TextMode="Password" /></td></tr>
<tr><td>新密码</td><td><asp:TextBox ID="txtNewPwd1" runat="server" TextMode="Password" /> 6-20位字母或数字</td></tr>
<tr><td>确认新密码</td><td><asp:TextBox ID="txtNewPwd2" runat="server" TextMode="Password" /></td></tr>
</table>
<asp:LinkButton ID="linbtnEditPwd" runat="server" OnClick="linbtnEditPwd_Click">修改</asp:LinkButton>
<asp:Label ID="Label1" runat="server" ForeColor="Red" />
</div>
</form>
</body>
</html>
