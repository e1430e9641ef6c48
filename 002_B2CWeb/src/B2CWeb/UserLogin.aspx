<%@ Page Language="C#" AutoEventWireup="true" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<%@ Import Namespace="System.Collections.Generic" %>
<%@ Import Namespace="b2cWebBLL" %>
<%@ Import Namespace="b2cModel" %>
<script runat="server">
    protected string msg = "";
    //登录、退出
    void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["Action"] == "LogOut")
        {
            UserLoginBL.Instance.LogOut();
            Response.Redirect("Index.aspx");
        }
        if (IsPostBack)
        {
            msg = UserLoginBL.Instance.Login(txtEmail.Text.Trim(), txtPassword.Text);
        }
    }
</script>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>用户登录 - 示例商城</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="top1" runat="server" />
<h2>用户登录</h2>
<table>
<tr><td>邮箱</td><td><asp:TextBox ID="txtEmail" runat="server" /></td></tr>
<tr><td>密码</td><td><asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /></td></tr>
</table>
<asp:Button ID="btnLogin" runat="server" Text="登录" />
<span style="color:red"><%= HttpUtility.HtmlEncode(msg) %></span>
<p><a href="UserRegister.aspx">注册新用户</a> <a href="FindPassword.aspx">忘记密码</a> <a href="UserActivity.aspx">激活账户</a></p>
</form>
</body>
</html>
