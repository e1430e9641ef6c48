using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// 商城的各项用法，如新用户在浏览器中所做：先由 host/start.sh 启动商城
/// </summary>
public class ShopTests
{
    private const string SUCCESS = "000000";

    #region 辅助
    private static Dictionary<string, string> Fields(params string[] pairs)
    {
        Dictionary<string, string> d = new Dictionary<string, string>();
        for (int i = 0; i + 1 < pairs.Length; i += 2) d[pairs[i]] = pairs[i + 1];
        return d;
    }

    /// <summary>打开发到 email 的激活邮件中的链接</summary>
    private static void Activate(Browser b, string email)
    {
        b.Get(Regex.Match(Browser.LastMail(email), "http://www.lanlenex.com/useractivity.aspx\\?[^\"]+").Value);
    }

    /// <summary>注册、以邮件中的链接激活并登录的新会员</summary>
    private static Browser NewMember(out string email, string password = "secret12")
    {
        string name = "u" + Guid.NewGuid().ToString("N").Substring(0, 10);
        email = name + "@example.com";
        Browser b = new Browser();
        b.Submit("UserRegister.aspx", "txtUserName", name, "txtEmail", email, "txtPassword", password, "txtPassword2", password, "btnRegister", "注册");
        Assert.StartsWith(Browser.Site + "UserRegistSuccess.aspx", b.Location);
        Activate(b, email);
        Assert.Equal(Browser.Site + "UserLogin.aspx", b.Location);
        b.Submit("UserLogin.aspx", "txtEmail", email, "txtPassword", password, "btnLogin", "登录");
        Assert.Equal(Browser.Site + "user/userindex.aspx", b.Location);
        return b;
    }

    /// <summary>把商品放进购物车并结算，返回订单号</summary>
    private static string PlaceOrder(Browser b, params string[] goodsIdentities)
    {
        foreach (string g in goodsIdentities)
            Assert.Equal(SUCCESS, b.Post("AjaxData/ShoppingCartAjax.ashx", Fields("Action", "1", "GoodsIdentity", g, "Numeric", "1")));
        Dictionary<string, string> order = Fields("type", "6", "FullName", "张三", "CountryId", "1", "ProvinceId", "1", "CityId", "1", "RegionId", "2",
            "Address", "漕溪北路1号", "PostalCode", "200030", "Tel", "021-64000000", "MobilePhone", "18912345678", "ShippingId", "1", "PaymentId", "1",
            "ArriveTimeId", "0", "OrderNote", "请周末送货", "InvoiceName", "张三", "GoodsTypeId", "2", "CheckCode", b.ReadCheckCode("5"));
        string ret = b.Post("AjaxData/ShippingCheckOutAjax.ashx", order);
        Assert.StartsWith(SUCCESS + "|", ret);
        return ret.Substring(7);
    }
    #endregion

    [Theory]
    [InlineData("", "精品推荐")]
    [InlineData("Type_Index.aspx?typeId=3", "真皮手提包")]
    [InlineData("ProductList_Cate_2.htm", "商务长袖衬衫")]
    [InlineData("ProductList.aspx?kw=%E6%8B%89%E6%9D%86%E7%AE%B1", "万向轮拉杆箱")]
    [InlineData("ProductList.aspx?kw=zzzz", "共 0 件")]
    [InlineData("ProductList.aspx?TypeId=3&minP=500&maxP=700", "共 1 件")]
    [InlineData("ProductInfo_6.htm", "C3001")]
    [InlineData("News_1.htm", "春夏连衣裙怎么挑")]
    [InlineData("HighSearch.aspx", "高级搜索")]
    [InlineData("AjaxData/CategoryList.ashx", "\"CategoryName\":\"连衣裙\"")]
    [InlineData("emailtest.aspx", SUCCESS)]
    [InlineData("AjaxData/test.ashx", "\"UserId\"")]
    public void BrowseShowsPage(string path, string text)
    {
        Browser b = new Browser();
        b.Get(path);
        Assert.Equal(200, b.Status);
        Assert.Contains(text, b.Html);
    }

    [Fact]
    public void CheckCodeIsAnImageOfFourCharacters()
    {
        Browser b = new Browser();
        byte[] gif = b.GetBytes("CheckCode.aspx?flag=1");
        Assert.Equal("GIF8", System.Text.Encoding.ASCII.GetString(gif, 0, 4));
        Assert.Equal((byte)';', gif[gif.Length - 1]);
        Assert.Equal(4, b.ReadCheckCode("5").Length);
    }

    [Fact]
    public void RegisterActivateLogInAndOut()
    {
        Browser b = new Browser();
        Assert.Equal("1", b.Post("AjaxData/ValidateUserName.ashx", Fields("username", "demo")));
        b.Submit("UserRegister.aspx", "txtUserName", "newbie", "txtEmail", "newbie@example.com", "txtPassword", "secret12", "txtPassword2", "secret13", "btnRegister", "注册");
        Assert.Contains("两次输入的密码不同", b.Html);
        b.Submit("UserRegister.aspx", "txtUserName", "newbie", "txtEmail", "newbie@example.com", "txtPassword", "abc", "txtPassword2", "abc", "btnRegister", "注册");
        Assert.Contains("密码错误：长度必须在6-20之间", b.Html);
        string email;
        b = NewMember(out email, "abcdefghij0123456789");
        Assert.Contains("用户中心", b.Get("user/UserIndex.aspx"));
        b.Get("UserLogin.aspx?Action=LogOut");
        b.Get("user/UserIndex.aspx");
        Assert.StartsWith(Browser.Site + "UserLogin.aspx", b.Location);
        b.Submit("UserLogin.aspx", "txtEmail", email, "txtPassword", "wrong12", "btnLogin", "登录");
        Assert.Contains("密码错误", b.Html);
        b.Submit("UserActivity.aspx", "txtEmail", email, "txtActivationCode", "1", "__EVENTTARGET", "linkbtnActity");
        Assert.Contains("您的帐号已经激活", b.Html);
        b.ReadCheckCode("4");
        b.Submit("RetrieActivity.aspx", "txtEmail", "", "txtvalCode", "", "__EVENTTARGET", "forgetPW");
        Assert.Contains("邮箱不能为空", b.Html);
    }

    [Fact]
    public void ForgottenPasswordIsResetByMail()
    {
        string email;
        NewMember(out email);
        Browser b = new Browser();
        b.Submit("FindPassword.aspx", "txtEmail", "nobody@example.com", "btnFind", "发送");
        Assert.Contains("此邮箱尚未注册", b.Html);
        b.Submit("FindPassword.aspx", "txtEmail", email, "btnFind", "发送");
        Assert.StartsWith(Browser.Site + "FindPwdSendEmail.aspx", b.Location);
        string link = Regex.Match(Browser.LastMail(email), "ChangePasswordAtForget.aspx\\?UserToken=\\w+").Value;
        b.ReadCheckCode("4");
        b.Submit(link, "txtEmail", email, "txtNewPwd1", "newpass12", "txtNewPwd2", "newpass12", "txtCode", "xxxx", "__EVENTTARGET", "linbtnEditPwd");
        Assert.Contains("请确认验证码的正确性", b.Html);
        string aged = link.Substring(link.IndexOf('=') + 1);
        for (int i = 0; i < 3; i++) aged = MJ.UTILITY.SimpleDESLIB.Decrypt(aged);
        aged = string.Join("|", aged.Split('|'), 0, 3) + "|" + DateTime.Now.AddDays(-2).ToString("yyyyMMddHHmmss");
        for (int i = 0; i < 3; i++) aged = MJ.UTILITY.SimpleDESLIB.Encrypt(aged);
        b.Submit("ChangePasswordAtForget.aspx?UserToken=" + aged, "txtEmail", email, "txtNewPwd1", "newpass12", "txtNewPwd2", "newpass12", "txtCode", b.ReadCheckCode("4"), "__EVENTTARGET", "linbtnEditPwd");
        Assert.Contains("用户令牌已失效", b.Html);
        b.Submit(link, "txtEmail", email, "txtNewPwd1", "newpass12", "txtNewPwd2", "newpass12", "txtCode", b.ReadCheckCode("4"), "__EVENTTARGET", "linbtnEditPwd");
        Assert.Equal(Browser.Site + "ChangerPwdAtForgetSuccess.aspx", b.Location);
        b.Submit("UserLogin.aspx", "txtEmail", email, "txtPassword", "newpass12", "btnLogin", "登录");
        Assert.Equal(Browser.Site + "user/userindex.aspx", b.Location);
    }

    [Fact]
    public void CartAndCheckOutPlaceTheOrder()
    {
        string email;
        Browser b = NewMember(out email);
        b.Post("AjaxData/ShoppingCartAjax.ashx", Fields("Action", "1", "GoodsIdentity", "6", "Numeric", "1"));
        Assert.Equal(SUCCESS, b.Post("AjaxData/ShoppingCartAjax.ashx", Fields("Action", "2", "GoodsIdentity", "6", "Numeric", "2")));
        Assert.Contains("\"Numeric\":2", b.Post("AjaxData/ShoppingCartAjax.ashx", Fields("Action", "6")));
        Assert.Contains("旅行收纳袋", b.Post("AjaxData/ShoppingCartAjax.ashx", Fields("Action", "7", "GoodsIdentity", "6__1>2")));
        Assert.Contains("真皮手提包", b.Get("Shopping/CheckOut.aspx"));
        b.ReadCheckCode("5");
        Assert.Equal("验证码错误", b.Post("AjaxData/ShippingCheckOutAjax.ashx", Fields("type", "6", "CheckCode", "xxxx")));
        string orderNo = PlaceOrder(b);
        Assert.Contains(orderNo, b.Post("AjaxData/OrderList.ashx", Fields("pageIndex", "1")));
        b.Get("Shopping/CheckOut.aspx");
        Assert.Equal(Browser.Site + "index.aspx", b.Location);
    }

    [Fact]
    public void OrdersBoughtGoodsAndReviews()
    {
        string email;
        Browser b = NewMember(out email);
        string orderNo = PlaceOrder(b, "3");
        string list = b.Post("AjaxData/OrderList.ashx", Fields("pageIndex", "1", "OrderNo", orderNo));
        string orderId = Regex.Match(list, "\"OrderId\":(\\d+)").Groups[1].Value, userId = Regex.Match(list, "\"UserId\":(\\d+)").Groups[1].Value;
        Assert.Contains("漕溪北路1号", b.Get("user/MyOrderInfo.aspx?orderId=" + orderId));
        Assert.Equal("此订单尚未发货，不能确认收货", b.Post("AjaxData/UserReceivingFeedback.ashx",
            Fields("orderId", orderId, "userId", userId, "orderNo", orderNo, "backTime", "2026-01-01 10:00:00", "backMessage", "已收到")));
        Assert.Equal("此订单不存在", b.Post("AjaxData/UserReceivingFeedback.ashx",
            Fields("orderId", "1", "userId", "1", "orderNo", "100000", "backTime", "2026-01-01 10:00:00", "backMessage", "已收到")));
        Browser demo = new Browser();
        demo.Submit("UserLogin.aspx", "txtEmail", "demo@lanlenex.com", "txtPassword", "123456", "btnLogin", "登录");
        Assert.Equal(SUCCESS, demo.Post("AjaxData/UserReceivingFeedback.ashx",
            Fields("orderId", "1", "userId", "1", "orderNo", "100000", "backTime", "2026-01-01 10:00:00", "backMessage", "已收到")));
        Assert.Contains("纯棉圆领T恤", b.Get("user/MyOrderProductList.aspx"));
        Assert.Contains("纯棉圆领T恤", b.Get("user/MyGoodsList.aspx"));
        Assert.Equal("未购买,不能评论!", b.Post("AjaxData/SubitUserComment.ashx", Fields("goodsId", "6", "rank", "5", "Title", "好", "CommentContent", "好")));
        Assert.Equal(SUCCESS, b.Post("AjaxData/SubitUserComment.ashx", Fields("goodsId", "3", "rank", "5", "Title", "很\"舒服\"", "CommentContent", "纯棉很透气")));
        b.Submit("user/PublishComment.aspx?GoodsId=3&GoodsName=T", "hiddenInfo", "喜欢", "title", "再买一件", "txtCont", "颜色正", "__EVENTTARGET", "linkbutton1");
        Assert.Equal(Browser.Site + "user/MyOrderProductList.aspx", b.Location);
        string comments = b.Post("AjaxData/UserCommentHandler.ashx", Fields("goodsId", "3"));
        Assert.Contains("纯棉很透气", comments);
        Assert.Contains("很&quot;舒服&quot;", comments);
        Assert.Contains("再买一件", b.Get("user/UserIndex.aspx"));
    }

    [Fact]
    public void UserCentrePagesShowTheMember()
    {
        string email;
        Browser b = NewMember(out email);
        Dictionary<string, string> pages = new Dictionary<string, string> {
            { "user/UserIndex.aspx", "当前活动" }, { "user/MyGrade.aspx", "普通会员" }, { "user/MyIntegral.aspx", "您的积分" },
            { "user/MyAddress.aspx", "中国" }, { "user/ChangeGoodsList.aspx", "您没有退换货记录" }, { "user/UserInfo.aspx", email.Substring(0, 11) } };
        foreach (KeyValuePair<string, string> p in pages)
        {
            Assert.Contains(p.Value, b.Get(p.Key));
        }
    }

    [Fact]
    public void ProfilePasswordAndEmailAreChanged()
    {
        string email;
        Browser b = NewMember(out email);
        b.Submit("user/UserInfo.aspx", "txtNickName", "小张", "stCountry", "1", "stProvince", "3", "stCity", "4", "stRegion", "9", "__EVENTTARGET", "linkBtnEdit");
        Assert.Contains("修改成功", b.Html);
        b.Get("user/UserInfo.aspx");
        Assert.Contains("value=\"小张\"", b.Html);
        foreach (string place in new[] { "中国", "广东省", "深圳市", "南山区" }) Assert.Matches("selected=\"selected\"[^>]*>" + place + "<", b.Html);
        b.Submit("user/ChangePassord.aspx", "txtoldPwd", "", "txtNewPwd1", "abcdef12", "txtNewPwd2", "abcdef12", "__EVENTTARGET", "linbtnEditPwd");
        Assert.Contains("请输入旧的密码", b.Html);
        b.Submit("user/ChangePassord.aspx", "txtoldPwd", "secret12", "txtNewPwd1", "abcdef12", "txtNewPwd2", "abcdef12", "__EVENTTARGET", "linbtnEditPwd");
        Assert.Contains("修改密码成功", b.Html);
        b.Submit("user/ChangeEmail.aspx", "txtNewPwd1", "abcdef12", "txtnewEmail", "not-a-mail", "__EVENTTARGET", "linbtnEditEmail");
        Assert.Contains("请输入邮箱的基本格式", b.Html);
        b.Submit("user/ChangeEmail.aspx", "txtNewPwd1", "abcdef12", "txtnewEmail", "b" + email, "__EVENTTARGET", "linbtnEditEmail");
        Assert.Contains("修改邮箱成功", b.Html);
        b = new Browser();
        Activate(b, "b" + email);
        b.Submit("UserLogin.aspx", "txtEmail", "b" + email, "txtPassword", "abcdef12", "btnLogin", "登录");
        Assert.Equal(Browser.Site + "user/userindex.aspx", b.Location);
    }

    [Fact]
    public void CollectionsAndQuestions()
    {
        string email;
        Browser b = NewMember(out email);
        Assert.Equal(SUCCESS, b.Post("AjaxData/GoodsCollectionHandler.ashx", Fields("goodsId", "7")));
        Assert.Equal("您已经收藏过此商品", b.Post("AjaxData/GoodsCollectionHandler.ashx", Fields("goodsId", "7")));
        Assert.Contains("万向轮拉杆箱", b.Get("user/MyCollectionList.aspx"));
        b.Submit("user/MyCollectionList.aspx", "__EVENTTARGET", "rep1$ctl00$lbDel");
        Assert.Contains("您还没有收藏商品", b.Html);
        b.Submit("ProductInfo.aspx?goodsId=7", "txtTitle", "", "txtMessage", "", "btnMessage", "留言");
        Assert.Contains("留言标题太短", b.Html);
        b.Submit("ProductInfo.aspx?goodsId=7", "txtTitle", "能登机吗", "txtMessage", "24寸能登机吗", "btnMessage", "留言");
        Assert.Contains("留言已提交", b.Html);
        Assert.Contains("24寸能登机吗", b.Get("user/MyQuestion.aspx"));
    }
}
