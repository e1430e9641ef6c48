<%@ Page Language="C#" AutoEventWireup="true" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<%@ Import Namespace="System.Collections.Generic" %>
<%@ Import Namespace="b2cWebBLL" %>
<%@ Import Namespace="b2cModel" %>
<script runat="server">
    protected string msg = "";
    //发送重设密码的邮件
    void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack)
        {
            msg = new UserForgetPwdBL().FindPassword(txtEmail.Text.Trim());
            if (msg.Equals(b2cCommon.def.SUCCESS))
            {
                Response.Redirect("FindPwdSendEmail.aspx?E_mail=" + Server.UrlEncode(txtEmail.Text.Trim()));
            }
        }
    }
</script>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>找回密码 - 示例商城</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="top1" runat="server" />
<h2>找回密码</h2>
<p>注册邮箱 <asp:TextBox ID="txtEmail" runat="server" /> <asp:Button ID="btnFind" runat="server" Text="发送重设密码邮件" /></p>
<span style="color:red"><%= HttpUtility.HtmlEncode(msg) %></span>
</form>
</body>
</html>
