<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PublishComment.aspx.cs" Inherits="b2cWeb.user.PublishComment" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<%@ Register Src="~/UserControl/UserLeft.ascx" TagName="UserLeft" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>发表评论 - 示例商城</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="top1" runat="server" />
<uc:UserLeft ID="userleft" runat="server" />
<div style="margin-left:180px">
<h2>发表评论：<asp:Label ID="lblGoodsName" runat="server" /></h2>
<p>评价：<select onchange="document.getElementById('hiddenInfo').value=this.value"><option></option><option>讨厌</option><option>不喜欢</option><option>一般</option><option>喜欢</option><option>非常喜欢</option></select>
<input type="hidden" id="hiddenInfo" runat="server" /> <asp:Label ID="lbl" runat="server" /></p>
<p>标题：<asp:TextBox ID="title" runat="server" /></p>
<p>内容：<asp:TextBox ID="txtCont" runat="server" TextMode="MultiLine" Rows="5" Columns="50" /></p>
<asp:LinkButton ID="linkbutton1" runat="server" OnClick="Comment_Click">发表</asp:LinkButton>
<asp:LinkButton ID="linkbutton2" runat="server" OnClick="return_Click">返回</asp:LinkButton>
</div>
</form>
</body>
</html>
