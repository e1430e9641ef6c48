<%@ WebHandler Language="C#" CodeBehind="test.ashx.cs" Class="b2cWeb.AjaxData.test" %>
