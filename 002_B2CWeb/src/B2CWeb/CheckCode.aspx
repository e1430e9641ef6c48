<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CheckCode.aspx.cs" Inherits="b2cWeb.CheckCode" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>验证码 - 示例商城</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
