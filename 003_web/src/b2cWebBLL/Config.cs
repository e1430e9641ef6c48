/*
 * Holds shared constants for the web business layer: cookie names for login, keyword search,
 * visited goods, the shopping cart and each checkout step, expiry numbers for four of them, and a
 * file domain read from the application settings. The order cookie names here are the ones the
 * ConfigOrder classes read and write, so renaming one makes them stop finding cookies browsers
 * already hold.
 */
using System.Configuration;

namespace b2cWebBLL
{
    public class Config
    {
        /// <summary>
        /// Being const, this value is copied into callers when they compile, so changing it takes
        /// effect only after they are rebuilt.
        /// </summary>
        public const string CodeEmail = "100001";
        /// <summary>
        /// 文件域名
        /// </summary>
        public static readonly string FileDomain = ConfigurationSettings.AppSettings["FileDomain"];
        /// <summary>
        /// 用户登录COOKIE名称
        /// </summary>
        public const string CookieUserLogin = "UserLoginCookie";
        /// <summary>
        /// The expiry numbers carry no unit here; their effect depends on how callers apply them,
        /// and this one is negative while the other three are positive.
        /// </summary>
        public const int CookieUserLoginExpiry = -1;

        /// <summary>
        /// 关键字搜索COOKIE名称
        /// </summary>
        public const string CookieKeywordSearch = "CookieKeywordSearch";
        public const int CookieKeywordSearchExpiry = 30;

        /// <summary>
        /// 最近浏览商品COOKIE名称
        /// </summary>
        public const string CookieVisitGoods = "CookieVisitGoods";
        public const int CookieVisitGoodsExpiry = 30;

        /// <summary>
        /// 用户购物车COOKIE名称
        /// </summary>
        public const string CookieShoppingCarts = "ShoppingCarts";
        /// <summary>
        /// The cart gets the largest expiry number of the four, 360 against 30 for search and
        /// visited goods.
        /// </summary>
        public const int CookieShoppingCartsExpiry = 360;

        /// <summary>
        /// 订单收货地址COOKIE名称
        /// </summary>
        public const string CookieOrderAddress = "OrderAddress";

        /// <summary>
        /// 订单支付COOKIE名称
        /// </summary>
        public const string CookieOrderPayment = "OrderPayment";

        /// <summary>
        /// 订单送货方式COOKIE名
        /// </summary>
        public const string CookieOrderShipping = "OrderShipping";

        /// <summary>
        /// 订单备注COOKIE名
        /// </summary>
        public const string CookieOrderNote = "OrderNote";

        /// <summary>
        /// 订单发票信息COOKIE名
        /// </summary>
        public const string CookieOrderInvoice = "OrderInvoice";

        /// <summary>
        /// 按商城要求送货到家时间OOKIE名
        /// </summary>
        public const string CookieOrderArriveTime = "OrderArriveTime";


    }
}
