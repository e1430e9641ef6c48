<%@ Page Language="C#" AutoEventWireup="true" %>
<%@ Register Src="~/UserControl/top.ascx" TagName="top" TagPrefix="uc" %>
<%@ Import Namespace="System.Collections.Generic" %>
<%@ Import Namespace="b2cWebBLL" %>
<%@ Import Namespace="b2cModel" %>
<script runat="server">
    protected GoodsInfo goods;
    protected string msg = "", messageResult = "";
    protected int goodsId;
    //商品详情
    void Page_Load(object sender, EventArgs e)
    {
        goodsId = SiteCommon.Common.GetInt(Request.QueryString["goodsId"]);
        GoodsInfoBL bl = new GoodsInfoBL();
        msg = bl.GetGoodsInfoById(goodsId, out goods);
        if (goods == null || goods.GoodsId == 0)
        {
            goods = null;
            if (msg.Equals(b2cCommon.def.SUCCESS)) msg = "没有找到该商品";
            return;
        }
        if (IsPostBack) return;
        bl.InsertVisitGoods(UserLoginBL.Instance.UserId, goodsId);
        List<GoodsInfo> colors, visitOther, orderOther;
        List<GoodsAlbum> albums;
        List<GoodsAttrRelationV> attrs;
        List<ActivityInfo> activities;
        if (bl.GetGoodsColorList(goods.GoodsNo, out colors).Equals(b2cCommon.def.SUCCESS)) Bind(repColor, colors);
        if (bl.GetVisitOtherGoods(goodsId, out visitOther).Equals(b2cCommon.def.SUCCESS)) Bind(repVisitOther, visitOther);
        if (bl.GetOrderOtherGoods(goodsId, out orderOther).Equals(b2cCommon.def.SUCCESS)) Bind(repOrderOther, orderOther);
        if (new GoodsAlbumBL().GetAlbumList(goodsId, out albums).Equals(b2cCommon.def.SUCCESS)) Bind(repAlbum, albums);
        if (new GoodsAttrRelationBL().GetGoodsAttrMulti(goodsId, out attrs).Equals(b2cCommon.def.SUCCESS)) Bind(repAttr, attrs);
        if (new ActivityInfoBL().GetFavourInfoByGoods(goodsId, out activities).Equals(b2cCommon.def.SUCCESS)) Bind(repActivity, activities);
        BindMessage();
    }
    void Bind(Repeater rep, object list)
    {
        rep.DataSource = list;
        rep.DataBind();
    }
    //商品留言
    void BindMessage()
    {
        int count;
        List<UserMessage> messages;
        if (new UserMessageBL().GetPagingMessageByGoodsId(1, 10, goodsId, out count, out messages).Equals(b2cCommon.def.SUCCESS)) Bind(repMessage, messages);
    }
    void btnMessage_Click(object sender, EventArgs e)
    {
        UserMessage m = new UserMessage();
        m.UserId = UserLoginBL.Instance.UserId;
        m.GoodsId = goodsId;
        m.Title = txtTitle.Text;
        m.MessageContent = txtMessage.Text;
        m.UserIP = Request.UserHostAddress;
        m.BackContent = "";
        messageResult = new UserMessageBL().UserMessageAdd(m);
        if (messageResult.Equals(b2cCommon.def.SUCCESS)) messageResult = "留言已提交，等待回复";
        BindMessage();
    }
</script>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>商品详情 - 示例商城</title></head>
<body>
<form id="form1" runat="server">
<uc:top ID="top1" runat="server" />
<% if (goods == null) { %><p><%= HttpUtility.HtmlEncode(msg) %></p><% } else { %>
<h2><%= goods.GoodsName %> <small><%= goods.GoodsNameExt %></small></h2>
<div style="float:left;width:320px"><img src="<%= goods.OriginalPicture %>" alt="<%= goods.GoodsName %>" width="300" /><br />
<asp:Repeater ID="repAlbum" runat="server"><ItemTemplate><img src="<%# Eval("OriginalPicture") %>" alt="" width="60" /></ItemTemplate></asp:Repeater></div>
<div style="margin-left:340px">
<p>编号：<%= goods.GoodsNo %></p>
<p>市场价：<s>￥<%= goods.MarketPrice %></s> 本店价：<b>￥<%= goods.ShopPrice %></b>
<% if (goods.PromoteFlag == 1 && goods.PromotePrice > 0) { %> 促销价：<b>￥<%= goods.PromotePrice %></b> (<%= goods.PromoteStartDate.ToString("yyyy-MM-dd") %> 至 <%= goods.PromoteEndDate.ToString("yyyy-MM-dd") %>)<% } %></p>
<p>赠送积分：<%= goods.PresentIntegral %></p>
<p>颜色：<asp:Repeater ID="repColor" runat="server"><ItemTemplate><a href="ProductInfo.aspx?goodsId=<%# Eval("GoodsId") %>"><%# Eval("GoodsNameExt") %></a> </ItemTemplate></asp:Repeater></p>
<asp:Repeater ID="repAttr" runat="server"><ItemTemplate><label><input type="radio" name="attr<%# Eval("AttrId") %>" value="<%# Eval("AttrValueId") %>" /><%# Eval("AttrName") %>：<%# Eval("AttrValue") %></label> </ItemTemplate></asp:Repeater>
<p><asp:Repeater ID="repActivity" runat="server"><ItemTemplate><label><input type="radio" name="activity" value="<%# Eval("ActivityId") %>" />参加活动：<%# Eval("ActivityName") %></label><br /></ItemTemplate></asp:Repeater></p>
<p>数量 <input type="text" id="Numeric" value="1" size="3" /> <input type="button" value="放进购物车" onclick="addCart()" /> <input type="button" value="收藏" onclick="collect()" /></p>
</div>
<div style="clear:both">
<h3>浏览此商品的顾客还浏览了</h3>
<asp:Repeater ID="repVisitOther" runat="server"><ItemTemplate><a href="ProductInfo.aspx?goodsId=<%# Eval("GoodsId") %>"><%# Eval("GoodsName") %></a> </ItemTemplate></asp:Repeater>
<h3>购买此商品的顾客还购买了</h3>
<asp:Repeater ID="repOrderOther" runat="server"><ItemTemplate><a href="ProductInfo.aspx?goodsId=<%# Eval("GoodsId") %>"><%# Eval("GoodsName") %></a> </ItemTemplate></asp:Repeater>
<h3>商品评论</h3>
<div id="comments"></div><span id="commentPages"></span>
<p>评分 <select id="rank"><option value="5">非常喜欢</option><option value="4">喜欢</option><option value="3">一般</option><option value="2">不喜欢</option><option value="1">讨厌</option></select>
标题 <input type="text" id="commentTitle" /><br /><textarea id="commentContent" rows="3" cols="50"></textarea><br />
<input type="button" value="发表评论" onclick="comment()" /></p>
<h3>商品留言</h3>
<asp:Repeater ID="repMessage" runat="server"><ItemTemplate><div><b><%# Eval("Title") %></b> <%# Eval("MyUserInfo.UserName") %> <%# Eval("AddTime") %><br /><%# Eval("MessageContent") %><br />回复：<%# Eval("BackContent") %></div></ItemTemplate></asp:Repeater>
<p>标题 <asp:TextBox ID="txtTitle" runat="server" /><br /><asp:TextBox ID="txtMessage" runat="server" TextMode="MultiLine" Rows="3" Columns="50" /><br />
<asp:Button ID="btnMessage" runat="server" Text="留言" OnClick="btnMessage_Click" /> <%= HttpUtility.HtmlEncode(messageResult) %></p>
</div>
<script type="text/javascript">
    var goodsId = <%= goods.GoodsId %>;
    function checked(name) { var r = document.getElementsByName(name); for (var i = 0; i < r.length; i++) if (r[i].checked) return r[i].value; return ""; }
    //商品标识：商品Id_规格属性_活动
    function addCart() {
        var attrs = [], inputs = document.getElementsByTagName("input");
        for (var i = 0; i < inputs.length; i++) if (inputs[i].name.indexOf("attr") == 0 && inputs[i].checked) attrs.push(inputs[i].value);
        var identity = goodsId + "", act = checked("activity");
        if (attrs.length > 0 || act != "") identity += "_" + attrs.join("|");
        if (act != "") identity += "_1>" + act;
        ajaxPost("/AjaxData/ShoppingCartAjax.ashx", { Action: 1, GoodsIdentity: identity, Numeric: document.getElementById("Numeric").value }, function (r) {
            if (r == "000000") { if (confirm("已放进购物车，去结算吗？")) location.href = "/ShoppingCart.aspx"; } else alert(r);
        });
    }
    function collect() {
        ajaxPost("/AjaxData/GoodsCollectionHandler.ashx", { goodsId: goodsId }, function (r) { alert(r == "000000" ? "已收藏" : r); });
    }
    function comments(page) {
        ajaxPost("/AjaxData/UserCommentHandler.ashx", { PageIndex: page, PageSize: 5, goodsId: goodsId }, function (r) {
            var s = "", p = "";
            try { var l = eval(r); } catch (e) { document.getElementById("comments").innerHTML = r; return; }
            for (var i = 1; i < l.length; i++)
                s += "<div><b>" + l[i].Title + "</b> " + l[i].UserName + " " + l[i].AddTime + " 评分:" + l[i].Rank + "<br />" + l[i].CommentContent + "</div>";
            for (var n = 1; n <= Math.ceil(l[0].RecordCount / 5); n++) p += n == page ? n + " " : "<a href='javascript:comments(" + n + ")'>" + n + "</a> ";
            document.getElementById("comments").innerHTML = s;
            document.getElementById("commentPages").innerHTML = p;
        });
    }
    function comment() {
        ajaxPost("/AjaxData/SubitUserComment.ashx", { goodsId: goodsId, rank: document.getElementById("rank").value,
            Title: document.getElementById("commentTitle").value, CommentContent: document.getElementById("commentContent").value }, function (r) {
            alert(r == "000000" ? "评论已发表" : r); comments(1);
        });
    }
    comments(1);
</script>
<% } %>
</form>
</body>
</html>
