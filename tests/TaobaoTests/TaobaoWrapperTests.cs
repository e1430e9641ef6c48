using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using TORTEVIK.BSTaobaoAPI;
using TORTEVIK.XML;
using TORTEVIK.XML.My;
using Xunit;

/// <summary>
/// 在空闲端口启动淘宝平台替身；无显示时启动虚拟显示(包装层每解析一条调用 Application.DoEvents)
/// </summary>
public class TaobaoStandInFixture : IDisposable
{
    private readonly Process standIn, xvfb;

    public TaobaoStandInFixture()
    {
        if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
        {
            xvfb = Start("Xvfb", "-displayfd 1 -nolisten tcp");
            Environment.SetEnvironmentVariable("DISPLAY", ":" + xvfb.StandardOutput.ReadLine());
        }
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        string dll = typeof(TaobaoStandInFixture).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == "TaobaoStandIn").Value;
        standIn = Start("dotnet", "\"" + dll + "\" " + port);
        standIn.StandardOutput.ReadLine();
        MySettings.Default["TaobaoRestUrl"] = "http://127.0.0.1:" + port + "/router/rest";
        MySettings.Default["TaobaoLoginUrl"] = "http://127.0.0.1:" + port + "/container";
    }

    private static Process Start(string file, string args)
    {
        return Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
    }

    public void Dispose()
    {
        standIn.Kill();
        if (xvfb != null) xvfb.Kill();
    }
}

public class TaobaoWrapperTests : IClassFixture<TaobaoStandInFixture>
{
    private const string Key = "12000001", Secret = "lanlenex0secret1", Session = "a1b2c3d4e5f6a7b8";

    [Fact]
    public void AddedAndUpdatedItemIsListedWithPictureAndSkus()
    {
        byte[] image = { 0xFF, 0xD8, 0xFF, 0xD9 };
        BSTaobaoItemAddBus add = BSTaobaoBussinessAPI.getTaobaoBaobeiAdd(new[,] { { "method", "taobao.item.add" }, { "title", "真丝围巾" }, { "num", "5" }, { "price", "88.00" },
            { "location.state", "浙江" }, { "location.city", "杭州" }, { "sku_properties", "1627207:28341,1627207:28338" }, { "sku_quantities", "2,3" }, { "sku_prices", "88.00,98.00" } }, image, Key, Secret, Session);
        BSTaobaoItemUpdateBus upd = BSTaobaoBussinessAPI.getTaobaoBaobeiUpdate(new[,] { { "method", "taobao.item.update" }, { "iid", add._iid }, { "price", "79.00" } }, null, Key, Secret, Session);
        BSTaobaoItem item = (BSTaobaoItem)BSTaobaoBussinessAPI.getTaobaoItem(new[,] { { "method", "taobao.items.onsale.get" }, { "q", "围巾" } }, Key, Secret, Session).Single();
        Assert.Equal(new[] { add._iid, "真丝围巾", "79.00", "杭州", upd._modified }, new[] { upd._iid, item._title, item._price, item._location_city, item._modified });
        Assert.Equal(image, new WebClient().DownloadData(item._pic_path));
        var skus = BSTaobaoBussinessAPI.getTaobaoItemSKU(new[,] { { "method", "taobao.item.skus.get" }, { "iids", add._iid } }, Key, Secret, Session).Cast<BSTaobaoItemSKU>();
        Assert.Equal(new[] { "2:88.00", "3:98.00" }, skus.Select(s => s._quantity + ":" + s._price));
    }

    [Fact]
    public void SoldTradesCarryOrdersAndPayment()
    {
        BSTaobaoBussinessList list = BSTaobaoBussinessAPI.getTaobaoTrade(new[,] { { "method", "taobao.trades.sold.get" }, { "buyer_nick", "tb_小王" } }, Key, Secret, Session);
        BSTaobaoTrade trade = (BSTaobaoTrade)list[0];
        Assert.Equal(new[] { "2", "100001", "256.00", "3", "休闲牛仔裤" }, new[] { list._AllCountNO, trade._tid, trade._payment, trade._num, trade.Trade_Order[1]._title });
    }

    [Fact]
    public void ReceivedRatesNameTheRatedItem()
    {
        var rates = BSTaobaoBussinessAPI.getTaobaoTradeRate(new[,] { { "method", "taobao.traderates.get" }, { "rate_type", "get" }, { "result", "neutral" } }, Key, Secret, Session).Cast<BSTaobaoTradeRate>();
        Assert.Equal(new[] { "tb_小王:休闲牛仔裤:128.00" }, rates.Select(r => r._nick + ":" + r._item_title + ":" + r._item_price));
    }

    [Fact]
    public void UserLoggedInByPasswordHasAreaLocation()
    {
        BSTaobaoUser user = (BSTaobaoUser)BSTaobaoBussinessAPI.getTaobaoUser(new[,] { { "method", "taobao.user.get" }, { "nick", "兰乐服饰" } }, "兰乐服饰", "lanlenex123", Key, Secret).Single();
        Assert.Equal(new[] { "浙江", "杭州", "1580" }, new[] { user._location_state, user._location_city, user._seller_credit });
    }

    [Fact]
    public void ShippingsNameCompanyAndItem()
    {
        BSTaobaoShipping ship = (BSTaobaoShipping)BSTaobaoBussinessAPI.getTaobaoShipping(new[,] { { "method", "taobao.shippings.send.get" }, { "status", "ACCEPTED_BY_COMPANY" } }, Key, Secret, Session).Single();
        Assert.Equal(new[] { "100003", "圆通速递", "休闲牛仔裤", "tb_小王" }, new[] { ship._tid, ship._company_name, ship._item_title, ship._buyer_nick });
    }

    [Fact]
    public void AreaTableLinksCitiesToProvinces()
    {
        string[,] area = BSTaobaoBussinessAPI.getTBArea();
        int hz = Enumerable.Range(0, area.GetLength(0)).First(i => area[i, 1].StartsWith("杭州"));
        Assert.Equal("浙江", area[Enumerable.Range(0, area.GetLength(0)).First(i => area[i, 0] == area[hz, 2]), 1]);
    }

    [Fact]
    public void WrongSignatureIsRefused()
    {
        TaobaoAPI.setAPPID(Key);
        TaobaoAPI.setSessionID(Session);
        Assert.Equal("25", TaobaoAPI.getXmlFromTaobao(new[,] { { "method", "taobao.user.get" }, { "nick", "兰乐服饰" } }, "wrong").SelectSingleNode("/error_rsp/code").InnerText);
    }
}
