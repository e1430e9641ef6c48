<%@ WebHandler Language="C#" CodeBehind="SubitUserComment.ashx.cs" Class="b2cWeb.AjaxData.SubitUserComment" %>
