<%@ WebHandler Language="C#" CodeBehind="ValidateUserName.ashx.cs" Class="b2cWeb.AjaxData.ValidateUserName" %>
