<%@ Page Language="C#" AutoEventWireup="true" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<%@ Import Namespace="System.Collections.Generic" %>
<%@ Import Namespace="b2cWebBLL" %>
<%@ Import Namespace="b2cModel" %>
<script runat="server">
    protected string msg = "";
    //注册成功后转到提示页
    void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack)
        {
            if (txtPassword.Text != txtPassword2.Text)
            {
                msg = "两次输入的密码不同";
                return;
            }
            msg = new UserInfoBL().UserRegister(txtUserName.Text.Trim(), txtEmail.Text.Trim(), txtPassword.Text, txtRecommender.Text.Trim());
            if (msg.Equals(b2cCommon.def.SUCCESS))
            {
                Response.Redirect("UserRegistSuccess.aspx?email=" + Server.UrlEncode(txtEmail.Text.Trim()));
            }
        }
    }
</script>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>用户注册 - 示例商城</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="top1" runat="server" />
<h2>用户注册</h2>
<table>
<tr><td>用户名</td><td><asp:TextBox ID="txtUserName" runat="server" onblur="checkName(this.value)" /> <span id="nameInfo">字母、数字或下划线，3-18位</span></td></tr>
<tr><td>邮箱</td><td><asp:TextBox ID="txtEmail" runat="server" /></td></tr>
<tr><td>密码</td><td><asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /> 6-20位</td></tr>
<tr><td>确认密码</td><td><asp:TextBox ID="txtPassword2" runat="server" TextMode="Password" /></td></tr>
<tr><td>推荐人</td><td><asp:TextBox ID="txtRecommender" runat="server" /></td></tr>
</table>
<asp:Button ID="btnRegister" runat="server" Text="注册" />
<span style="color:red"><%= HttpUtility.HtmlEncode(msg) %></span>
<script type="text/javascript">
    //用户名是否已被使用
    function checkName(name) {
        ajaxPost("/AjaxData/ValidateUserName.ashx", { username: name }, function (r) {
            document.getElementById("nameInfo").innerHTML = r == "1" ? "用户名已被使用" : r == "0" ? "用户名可以使用" : r;
        });
    }
</script>
</form>
</body>
</html>
