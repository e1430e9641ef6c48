<%@ WebHandler Language="C#" CodeBehind="UserCommentHandler.ashx.cs" Class="b2cWeb.AjaxData.UserCommentHandler" %>
