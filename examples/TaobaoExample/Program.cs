using System;
using TORTEVIK.BSTaobaoAPI;

namespace TaobaoExample
{
    /// <summary>
    /// 淘宝接口示例：发布并修改宝贝，再查询宝贝、SKU、交易、评价、用户、物流与地址库，打印结果
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            string key = Settings.Default.AppKey, secret = Settings.Default.AppSecret, session = Settings.Default.SessionKey;

            #region 宝贝
            BSTaobaoItemAddBus add = BSTaobaoBussinessAPI.getTaobaoBaobeiAdd(new[,] { { "method", "taobao.item.add" }, { "title", "纯棉短袖T恤" }, { "num", "20" }, { "price", "59.00" },
                { "type", "fixed" }, { "stuff_status", "new" }, { "location.state", "浙江" }, { "location.city", "杭州" }, { "cid", "50000436" },
                { "sku_properties", "20509:28314,20509:28315" }, { "sku_quantities", "8,12" }, { "sku_prices", "59.00,59.00" } }, new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 }, key, secret, session);
            Console.WriteLine("新增宝贝 " + add._iid + " " + add._created);
            BSTaobaoItemUpdateBus upd = BSTaobaoBussinessAPI.getTaobaoBaobeiUpdate(new[,] { { "method", "taobao.item.update" }, { "iid", add._iid }, { "price", "49.00" } }, null, key, secret, session);
            Console.WriteLine("修改宝贝 " + upd._iid + " " + upd._modified);
            foreach (BSTaobaoItem i in BSTaobaoBussinessAPI.getTaobaoItem(new[,] { { "method", "taobao.items.onsale.get" } }, key, secret, session))
                Console.WriteLine("在售宝贝 " + i._title + " 价格 " + i._price + " 数量 " + i._num + " " + i._location_state + i._location_city + " 图片 " + i._pic_path);
            foreach (BSTaobaoItemSKU s in BSTaobaoBussinessAPI.getTaobaoItemSKU(new[,] { { "method", "taobao.item.skus.get" }, { "iids", add._iid } }, key, secret, session))
                Console.WriteLine("SKU " + s._sku_id + " " + s._properties + " 数量 " + s._quantity + " 价格 " + s._price);
            #endregion

            #region 交易、评价、用户、物流
            BSTaobaoBussinessList trades = BSTaobaoBussinessAPI.getTaobaoTrade(new[,] { { "method", "taobao.trades.sold.get" } }, key, secret, session);
            Console.WriteLine("卖出交易 共" + trades._AllCountNO + "笔");
            foreach (BSTaobaoTrade t in trades)
            {
                Console.WriteLine("交易 " + t._tid + " 买家 " + t._buyer_nick + " 状态 " + t._status + " 实付 " + t._payment);
                foreach (BSTaobaoTrade_Order o in t.Trade_Order)
                    Console.WriteLine("    " + o._title + " × " + o._num + " 单价 " + o._price);
            }
            foreach (BSTaobaoTradeRate r in BSTaobaoBussinessAPI.getTaobaoTradeRate(new[,] { { "method", "taobao.traderates.get" }, { "rate_type", "get" } }, key, secret, session))
                Console.WriteLine("收到评价 " + r._tid + " " + r._nick + " " + r._result + " " + r._item_title + "：" + r._content);
            foreach (BSTaobaoUser u in BSTaobaoBussinessAPI.getTaobaoUser(new[,] { { "method", "taobao.user.get" }, { "nick", "兰乐服饰" } }, key, secret, session))
                Console.WriteLine("用户 " + u._nick + " 卖家信用 " + u._seller_credit + " " + u._location_state + u._location_city + u._location_address);
            foreach (BSTaobaoShipping s in BSTaobaoBussinessAPI.getTaobaoShipping(new[,] { { "method", "taobao.shippings.send.get" } }, key, secret, session))
                Console.WriteLine("物流 " + s._tid + " " + s._company_name + " " + s._out_sid + " " + s._item_title + " " + s._status);
            Console.WriteLine("地址库 " + BSTaobaoBussinessAPI.getTBArea().GetLength(0) + "项");
            #endregion
        }
    }
}
