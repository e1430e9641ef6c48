<%@ WebHandler Language="C#" CodeBehind="ShoppingCartAjax.ashx.cs" Class="b2cWeb.AjaxData.ShoppingCartAjax" %>
