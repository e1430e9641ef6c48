<%@ WebHandler Language="C#" CodeBehind="GoodsTypeList.ashx.cs" Class="b2cWeb.AjaxData.GoodsTypeList" %>
