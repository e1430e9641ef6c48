<%@ WebHandler Language="C#" CodeBehind="ShippingCheckOutAjax.ashx.cs" Class="b2cWeb.AjaxData.ShippingCheckOutAjax" %>
