<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="emailtest.aspx.cs" Inherits="b2cWeb.emailtest" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>邮件测试 - 示例商城</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
