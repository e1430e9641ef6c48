
namespace BLL
{
    /// <summary>
    /// 通过公共参数
    /// </summary>
    public class Config
    {
        /// <summary>
        /// 文件域名
        /// </summary>
        public static readonly string FileDomain = "";

        /// <summary>
        /// 验证码编码
        /// </summary>
        public const string CodeEmail = "100001";

        /// <summary>
        /// 用户登陆的Cookie名
        /// </summary>
        public const string CookieUserLogin = "UserLoginCookie";

        /// <summary>
        /// 用户登陆的超时时间
        /// </summary>
        public const int CookieUserLoginExpiry = -1;

        /// <summary>
        /// 搜索关键词
        /// </summary>
        public const string CookieKeywordSearch = "CookieKeywordSearch";

        /// <summary>
        /// 搜索关键词超时时间 30天
        /// </summary>
        public const int CookieKeywordSearchExpiry = 30;

        /// <summary>
        /// 商品浏览记录
        /// </summary>
        public const string CookieVisitGoods = "CookieVisitGoods";

        /// <summary>
        /// 商品浏览记录超时间 30天
        /// </summary>
        public const int CookieVisitGoodsExpiry = 30;

        /// <summary>
        /// 购物车
        /// </summary>
        public const string CookieShoppingCarts = "ShoppingCarts";

        /// <summary>
        /// 购物车超时时间
        /// </summary>
        public const int CookieShoppingCartsExpiry = 360;

        /// <summary>
        /// 订单收货地址、支付、配送、备注、开票
        /// </summary>
        public const string CookieOrderAddress = "OrderAddress";
        /// <summary>
        /// These values are cookie names. Renaming one means cookies already stored in browsers
        /// under the old name are no longer read. Unlike the earlier entries, none of these order
        /// cookies has an expiry constant here.
        /// </summary>
        public const string CookieOrderPayment = "OrderPayment";
        public const string CookieOrderShipping = "OrderShipping";
        public const string CookieOrderNote = "OrderNote";
        public const string CookieOrderInvoice = "OrderInvoice";
        public const string CookieOrderArriveTime = "OrderArriveTime";
    }
}
