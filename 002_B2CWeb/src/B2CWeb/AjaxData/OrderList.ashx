<%@ WebHandler Language="C#" CodeBehind="OrderList.ashx.cs" Class="b2cWeb.AjaxData.OrderList" %>
