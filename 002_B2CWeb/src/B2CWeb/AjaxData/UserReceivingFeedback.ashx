<%@ WebHandler Language="C#" CodeBehind="UserReceivingFeedback.ashx.cs" Class="b2cWeb.AjaxData.UserReceivingFeedback" %>
