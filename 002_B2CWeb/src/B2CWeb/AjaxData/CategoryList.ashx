<%@ WebHandler Language="C#" CodeBehind="CategoryList.ashx.cs" Class="b2cWeb.AjaxData.CategoryList" %>
