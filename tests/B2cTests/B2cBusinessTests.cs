using System;
using System.Collections.Generic;
using b2cModel;
using b2cWebBLL;
using Xunit;

/// <summary>
/// 页面未调用的业务方法：经 b2cWebBLL 访问 B2C 数据库（示例会员 demo，UserId = 1）
/// </summary>
public class B2cBusinessTests : IClassFixture<B2cDatabaseFixture>
{
    /// <summary>
    /// Every b2cWebBLL call shown here returns "000000" on success; any other string is treated as
    /// a failure code.
    /// </summary>
    private const string SUCCESS = "000000";

    /// <summary>
    /// xUnit builds a new instance for each test, so each test starts with a fresh HttpContext and
    /// is logged in as member 1.
    /// </summary>
    public B2cBusinessTests()
    {
        B2cDatabaseFixture.LoginAs(1);
    }

    /// <summary>
    /// Orders one unit of goods 3 at 79. The same presentIntegral goes on the order and on its
    /// line, so paying should credit it once.
    /// </summary>
    private static OrderInfo PlaceOrder(int presentIntegral)
    {
        OrderInfo order = new OrderInfo
        {
            ReceiverName = "张三", CountryId = 1, ProvinceId = 1, CityId = 1, RegionId = 2, ReceiverAddress = "漕溪北路1号",
            ReceiverPostalCode = "200030", ReceiverTel = "", ReceiverMobile = "13800138000", Des = "", ShippingId = 1, PaymentId = 1,
            OrderStatus = 6, GoodsNumber = 1, GoodsAmount = 79, FactAmount = 79, PresentIntegral = presentIntegral,
            MyOrderInvoice = new OrderInvoice { InvoiceName = "", GoodsTypeId = 0 },
            MyOrderGoodsList = new List<OrderGoodsInfo> { new OrderGoodsInfo { GoodsId = 3, GoodsNumber = 1, GoodsPrice = 79, ShopPrice = 79,
                MarketPrice = 120, Amount = 79, PresentIntegral = presentIntegral, GoodsAttrDes = "", GoodsIdentity = "3" } }
        };
        string orderNo;
        Assert.Equal(SUCCESS, new OrderInfoBL().InsertOrder(order, out orderNo));
        OrderInfo saved;
        Assert.Equal(SUCCESS, new OrderInfoBL().GetOrderByOrderNo(orderNo, out saved));
        // OrderNo is set from the insert's out value, so later lookups by number work whatever the
        // read fills in.
        saved.OrderNo = orderNo;
        return saved;
    }

    [Fact]
    public void CancelOrderOnlyOnceWhileUnpaid()
    {
        OrderInfo order = PlaceOrder(0);
        OrderInfoBL bl = new OrderInfoBL();
        Assert.Equal(SUCCESS, bl.UserCancelOrder(order.OrderId));
        // A second cancel must be refused, so cancelling can happen only once.
        Assert.NotEqual(SUCCESS, bl.UserCancelOrder(order.OrderId));
        OrderInfo cancelled;
        bl.GetOrderByOrderNo(order.OrderNo, out cancelled);
        // The order is placed with OrderStatus 6, and cancelling must leave it at 1.
        Assert.Equal(1, cancelled.OrderStatus);
    }

    [Fact]
    public void PayOrderSetsPaidAndPresentsIntegral()
    {
        OrderInfo order = PlaceOrder(8);
        UserInfo before, after;
        new UserInfoBL().GetUserRank(1, out before);
        Assert.Equal(SUCCESS, new OrderInfoBL().UserPayOrder(order.OrderNo));
        OrderInfo paid;
        new OrderInfoBL().GetOrderByOrderNo(order.OrderNo, out paid);
        new UserInfoBL().GetUserRank(1, out after);
        // Paying must set status 4 and a PayTime, and credit the order's 8 points. For example,
        // Integral 120 before gives 128 after.
        Assert.Equal(4, paid.OrderStatus);
        Assert.NotEqual(DateTime.MinValue, paid.PayTime);
        Assert.Equal(before.Integral + 8, after.Integral);
    }

    [Fact]
    public void UpdateIntegralAddsPoints()
    {
        UserInfo before, after;
        new UserInfoBL().GetUserRank(1, out before);
        Assert.Equal(SUCCESS, new UserInfoBL().UpdateIntegral(15));
        new UserInfoBL().GetUserRank(1, out after);
        Assert.Equal(before.Integral + 15, after.Integral);
    }

    [Fact]
    public void MessageAddedShowsInUserMessages()
    {
        UserMessageBL bl = new UserMessageBL();
        int before, after;
        List<UserMessage> list;
        bl.GetPagingMessage(1, 10, 1, out before, out list);
        Assert.Equal(SUCCESS, bl.UserMessageAdd(new UserMessage { UserId = 1, GoodsId = 1, Title = "尺码", MessageContent = "身高165穿什么码？", ShowFlag = 1 }));
        Assert.Equal(SUCCESS, bl.GetPagingMessage(1, 10, 1, out after, out list));
        // Exactly one more message. The new one must come back joined to the seeded name of goods
        // 1.
        Assert.Equal(before + 1, after);
        Assert.Contains(list, m => m.MessageContent == "身高165穿什么码？" && m.MyGoodsInfo.GoodsName == "碎花雪纺连衣裙");
    }

    [Fact]
    public void AddressBookAddsEditsSetsDefaultAndDeletes()
    {
        UserReceivingAddressBL bl = new UserReceivingAddressBL();
        Func<string, UserReceivingAddress> address = name => new UserReceivingAddress { UserId = 1, FullName = name, CountryId = 1, ProvinceId = 2,
            CityId = 2, RegionId = 5, PostalCode = "100080", Address = "中关村大街1号", Tel = "010-88888888", MobilePhone = "", Email = "" };
        Assert.Equal(SUCCESS, bl.Add(address("李四")));
        Assert.Equal(SUCCESS, bl.Add(address("王五")));
        List<UserReceivingAddress> list;
        bl.GetUserAddressList(1, out list);
        UserReceivingAddress second = list.Find(a => a.FullName == "王五");
        // SetDefault runs before Edit, so the rename must keep the default flag; GetDefaultAddress
        // then proves it did.
        Assert.Equal(SUCCESS, bl.SetDefault(second.ReceivingAddressId));
        second.FullName = "王小五";
        Assert.Equal(SUCCESS, bl.Edit(second));
        UserReceivingAddress first;
        Assert.Equal(SUCCESS, bl.GetDefaultAddress(out first));
        Assert.Equal("王小五", first.FullName);
        Assert.Equal(SUCCESS, bl.Delete(second.ReceivingAddressId));
        bl.GetUserAddressList(1, out list);
        Assert.DoesNotContain(list, a => a.ReceivingAddressId == second.ReceivingAddressId);
    }

    [Fact]
    public void FavourInfoOfGoodsListsItsActivity()
    {
        List<ActivityInfo> list;
        Assert.Equal(SUCCESS, new ActivityInfoBL().GetFavourInfoByGoods(1, out list));
        // The seed data gives goods 1 exactly one favour activity.
        ActivityInfo activity = Assert.Single(list);
        Assert.Equal(1, activity.FavourTypeId);
        Assert.Equal("90", activity.FavourData);
    }

    [Fact]
    public void CommentCountIsGroupedByGoodsType()
    {
        UserCommentBL bl = new UserCommentBL();
        Assert.Equal(SUCCESS, bl.Add(new UserComment { UserId = 1, GoodsId = 6, Rank = 5, UserIP = "127.0.0.1", Title = "很好", CommentContent = "皮质不错", ShowFlag = 1 }));
        List<GoodsType> list;
        Assert.Equal(SUCCESS, bl.GetUserCommentCountByuserId(1, out list));
        // The check is ">= 1" because the shared database may already hold comments; goods 6 is
        // seeded under type 箱包.
        Assert.Contains(list, t => t.TypeName == "箱包" && t.CommentCount >= 1);
    }
}
