<%@ WebHandler Language="C#" CodeBehind="GoodsCollectionHandler.ashx.cs" Class="b2cWeb.AjaxData.GoodsCollectionHandler" %>
