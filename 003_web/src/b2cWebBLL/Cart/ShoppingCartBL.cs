/*
 * Keeps a shopper's cart in two places: a long-lived "ShoppingCarts" cookie mapping each item key
 * to a quantity, and a per-session dictionary of priced ShoppingCart lines keyed the same way.
 * Add, Remove, ChangeNumeric and Clear write the cookie to the response and patch any cached
 * session line. GetCarts fills the session dictionary from the request cookie by pricing each
 * uncached key through GetCartGoodsInfo. A key containing a colon is a gift tied to the product
 * key after the colon. The allowed gift count for a product is its quantity times
 * PresentGiftNumeric, and Add, ChangeNumeric and the order-building GetCarts each check it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Collections.Generic;
using b2cModel;
using SiteCommon;
using b2cWebDAL;
using b2cCommon;

namespace b2cWebBLL
{
    /// <summary>
    /// 购物车业务层.
    /// </summary>
    public class ShoppingCartBL
    {
        /// <summary>
        /// Working copy of the cart cookie; GetCartGoodsInfo, GetGiftNumeric and DeleteGift replace
        /// it with the request's cookie, which can be null there.
        /// </summary>
        private HttpCookie _myCookieCart;

        /// <summary>
        /// The same dictionary object that is stored in session, so changes made here are seen by
        /// later requests in that session.
        /// </summary>
        private Dictionary<string, ShoppingCart> _myDictionaryCart;
        private string _mySessionCartName = "SessionShoppingCart";

        /// <summary>
        /// 构造函数，初始化.
        /// </summary>
        private ShoppingCartBL()
        {
            // Runs on every Instance access, so each caller works on a fresh object that reads the
            // current request cookie and session.
            _myCookieCart = HttpContext.Current.Request.Cookies["ShoppingCarts"];
            if (_myCookieCart == null)
            {
                _myCookieCart = new HttpCookie("ShoppingCarts");
            }
            // Each write from this instance pushes the expiry 360 days past now.
            _myCookieCart.Expires = DateTime.Now.AddDays(360);
            if (HttpContext.Current.Session[_mySessionCartName] == null)
            {
                HttpContext.Current.Session[_mySessionCartName] = new Dictionary<string, ShoppingCart>();
            }
            // Lines are added here only by GetCarts; Add and ChangeNumeric just update lines that
            // are already cached.
            _myDictionaryCart = (Dictionary<string, ShoppingCart>)HttpContext.Current.Session[_mySessionCartName];
        }

        /// <summary>
        /// 获取此类得实例.
        /// </summary>
        public static ShoppingCartBL Instance
        {
            get
            {
                // No caching: a new object, and so a new read of cookie and session, on every
                // access.
                return new ShoppingCartBL();
            }
        }

        /// <summary>
        /// 把产品加入购物车.
        /// </summary>
        /// <param name="goodsId">产品id, 如果是礼包则是  GiftId:GoodsId, 如: 1:2，表示礼品Id为1，赠送的产品Id为2,如果是产品则有产品规格属性则是：GoodsId_AttrIs|AttrId</param>
        /// <param name="numeric">加入购物车数量</param>
        /// <returns>拼凑好的错误信息</returns>
        public string Add(string goodsIdentity, int numeric)
        {
            if (numeric <= 0)
            {
                return "商品数量错误";
            }

            try
            {
                // For a gift, the cart's gift total for the product after the colon plus this
                // request must fit its allowance. Example: product quantity 2 with
                // PresentGiftNumeric 1 allows 2; with 1 gift already present, adding 2 gives 3 and
                // is refused.
                if (IsGift(goodsIdentity))
                {                    
                    string goodsId = goodsIdentity.Split(':')[1];
                    int count = GetGiftNumeric(goodsId);
                    ShoppingCart cart;
                    string msg = GetCartGoodsInfo(goodsId, out cart);
                    if (msg != def.SUCCESS)
                    {
                        return msg;
                    }
                    int numeric2 = cart.Numeric * cart.PresentGiftNumeric;
                    if (numeric2 < count + numeric)
                    {
                        return "此商品没有赠送礼品或已超出赠送礼品的数量";
                    }
                }

                if (ContainsKey(goodsIdentity))
                {
                    // An existing key gets the increase added to its stored quantity; a new key is
                    // written with numeric as its quantity.
                    string strNum = _myCookieCart.Values[goodsIdentity];
                    int num = Common.GetInt(strNum) + numeric;
                    _myCookieCart.Values.Set(goodsIdentity, num.ToString());
                }
                else
                {
                    _myCookieCart[goodsIdentity] = numeric.ToString();
                }
                //写入cookie.
                HttpContext.Current.Response.Cookies.Add(_myCookieCart);

                //修改session中的数量.
                if (_myDictionaryCart.ContainsKey(goodsIdentity))
                {
                    // Keeps the cached line in step with the cookie, recomputing points and the
                    // amount rounded to 2 places from the unit price fixed when the line was
                    // priced.
                    ShoppingCart cart = _myDictionaryCart[goodsIdentity];
                    cart.Numeric += numeric;
                    cart.PresentIntegralTotal = cart.Numeric * cart.PresentIntegral;
                    cart.Amount = Math.Round(cart.Numeric * cart.GoodsPrice, 2);
                }

                return def.SUCCESS;
            }
            catch (Exception e)
            {
                // Any failure is returned as the exception message in place of def.SUCCESS.
                return e.Message;
            }
        }

        /// <summary>
        /// 从购物车里删除产品.
        /// </summary>
        /// <param name="goodsIdentity">要删除产品Id</param>
        /// <returns>拼凑好的错误信息</returns>
        public string Remove(string goodsIdentity)
        {
            try
            {
                if (ContainsKey(goodsIdentity))
                {
                    _myCookieCart.Values.Remove(goodsIdentity);
                    HttpContext.Current.Response.Cookies.Add(_myCookieCart);
                }

                if (_myDictionaryCart.ContainsKey(goodsIdentity))
                {
                    _myDictionaryCart.Remove(goodsIdentity);
                }

                // Removing an ordinary product also removes every gift key tied to it, so no gift
                // stays without its product.
                if (!IsGift(goodsIdentity))
                {
                    DeleteGift(goodsIdentity);
                }

                return def.SUCCESS;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        /// <summary>
        /// 修改购物车里的数量
        /// </summary>
        /// <param name="goodsIdentity">要修改数量的产品Id, 如果是礼包则是  GiftId:GoodsId, 如: 1:2，表示礼品Id为1，赠送的产品Id为2,如果是产品则有产品规格属性则是：GoodsId_AttrIs|AttrId</param>
        /// <param name="numeric">要修改成的数量</param>
        /// <returns>拼凑好的错误信息</returns>
        public string ChangeNumeric(string goodsIdentity, int numeric)
        {
            if (numeric <= 0)
            {
                return "您输入的数量错误";
            }

            try
            {
                // Only ordinary products are checked: the new quantity times PresentGiftNumeric
                // must still cover the gifts already taken. Example: lowering to 1 with
                // PresentGiftNumeric 2 allows 2 gifts; if 3 are present the change is refused.
                if(!IsGift(goodsIdentity))
                {
                    int count = GetGiftNumeric(goodsIdentity);
                    ShoppingCart cart;
                    string msg = GetCartGoodsInfo(goodsIdentity, out cart);
                    if(msg != def.SUCCESS)
                    {
                        return msg;
                    }
                    int numeric2 = numeric * cart.PresentGiftNumeric;
                    if (numeric2 < count)
                    {
                        return "不能更改到此数量,赠送的礼品超出数量,请先删除礼品";
                    }
                }

                if (ContainsKey(goodsIdentity))
                {
                    _myCookieCart.Values.Set(goodsIdentity, numeric.ToString());
                    HttpContext.Current.Response.Cookies.Add(_myCookieCart);
                }

                if (_myDictionaryCart.ContainsKey(goodsIdentity))
                {
                    ShoppingCart cart = _myDictionaryCart[goodsIdentity];
                    // Unlike Add, the quantity is replaced rather than increased, and totals are
                    // recomputed from it.
                    cart.Numeric = numeric;
                    cart.PresentIntegralTotal = cart.Numeric * cart.PresentIntegral;
                    cart.Amount = Math.Round(cart.Numeric * cart.GoodsPrice, 2);
                }

                return  def.SUCCESS;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        /// <summary>
        /// 清除购物车所有产品.
        /// </summary>
        /// <returns>拼凑好的错误信息</returns>
        public string Clear()
        {
            try
            {
                _myCookieCart.Values.Clear();
                // An expiry in the past together with empty values makes the browser drop the
                // cookie; the session lines are cleared as well.
                _myCookieCart.Expires = DateTime.Now.AddDays(-1);
                HttpContext.Current.Response.Cookies.Add(_myCookieCart);
                _myDictionaryCart.Clear();
                return def.SUCCESS;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        /// <summary>
        /// 判断Cookie里存在不存在里此键值对，主要是为了检查重复问题.
        /// </summary>
        /// <param name="goodsIdentity">商品标识符, 如果是礼品 1:2 , 1:2表示表示礼品Id为1，赠送的产品Id为2,如果是产品则有产品规格属性则是：2_1|2表示产品Id为2,属性为1|2的产品</param>
        /// <returns>返幻想true表示存在, false表示不存在</returns>
        private bool ContainsKey(string goodsIdentity)
        {
            bool isFound = false;
            // Linear scan of the cookie's sub-keys, stopping at the first exact, case-sensitive
            // match.
            foreach (string key in _myCookieCart.Values.AllKeys)
            {
                if (key == goodsIdentity)
                {
                    isFound = true;
                    break;
                }
            }

            return isFound;
        }

        /// <summary>
        /// 获取购物车里的产品的物件信列表.
        /// </summary>
        /// <param name="shoppingCarts">输出购物车列表,不包括赠送的礼品</param>
        public void GetCarts(out Dictionary<string, ShoppingCart> shoppingCarts)
        {
            // Stays null when the request carries no cart cookie, so callers must handle a null
            // dictionary.
            shoppingCarts = null;
            HttpCookie myCookie = HttpContext.Current.Request.Cookies["ShoppingCarts"];
            if (myCookie == null)
            {
                //不存在Cookies.
                return;
            }

            foreach (string key in myCookie.Values.AllKeys)
            {
                // Null sub-keys are skipped since they cannot name an item.
                if (key == null)
                {
                    continue;
                }

                string goodsIdentity = key;
                int numeric = Common.GetInt(myCookie.Values.Get(goodsIdentity));

                // Quantities that are zero, negative or unparsable are skipped instead of being
                // priced.
                if (numeric <= 0)
                {
                    continue;
                }

                // Lines already cached are kept as they are and not repriced; only new keys go
                // through GetCartGoodsInfo.
                if (_myDictionaryCart.ContainsKey(goodsIdentity))
                {
                    continue;
                }

                ShoppingCart cart;
                string msg = GetCartGoodsInfo(goodsIdentity, out cart);
                // Keys that fail to price are dropped from the session view but stay in the
                // cookie.
                if (msg.Equals(def.SUCCESS))
                {
                    _myDictionaryCart.Add(goodsIdentity, cart);
                }
            }

            shoppingCarts = _myDictionaryCart;
        }

        /// <summary>
        /// 获取产品的信息.
        /// </summary>
        /// <param name="goodsIdentity">产品标识, 如果是礼品 1:2 , 1:2表示表示礼品Id为1，赠送的产品Id为2,如果是产品则有产品规格属性则是：2_1|2表示产品Id为2,属性为1|2的产品</param>
        /// <param name="cart">购物车对像.</param>
        /// <returns></returns>
        public string GetCartGoodsInfo(string goodsIdentity, out ShoppingCart cart)
        {
            // The line is created first, so on any early return the caller still gets an object,
            // filled only up to the failing step.
            cart = new ShoppingCart();
            cart.GoodsIdentity = goodsIdentity;
            cart.GiftFlag = IsGift(goodsIdentity);

            _myCookieCart = HttpContext.Current.Request.Cookies["ShoppingCarts"];
            if (_myCookieCart == null)
            {
                return "没有商品";
            }
            // The quantity comes from the request cookie, so a key must already be stored there
            // before it can be priced.
            int numeric = Common.GetInt(_myCookieCart.Values[goodsIdentity]);
            if (numeric <= 0)
            {
                return "商品数量必须大于0";
            }
            cart.Numeric = numeric;

            //有如下数据格式: 产品Id, 产品Id_产品规格属性, 礼品Id:产品Id, 礼品Id:产品Id_产品规格属性.
            //取出的数据格是: 产品Id, 产品Id_产品属性, 产品Id, 产品Id_产品属性.
            string goodsId = goodsIdentity;
            if (IsGift(goodsIdentity))
            {
                // For a gift key only the part before the colon is parsed as the id; "1:2" yields
                // 1.
                goodsId = goodsIdentity.Split(':')[0];
            }
            // The key is split on '_' into id, attribute ids and price rules; "2_1|2" gives id 2
            // and attribute ids "1|2".
            string[] goodsIdentityArray = goodsId.Split('_');
            int goodsId_ = Common.GetInt(goodsIdentityArray[0]);
            if (goodsId_ == 0)
            {
                return "未找到商品ID";
            }
            cart.GoodsId = goodsId_;

            if (goodsIdentityArray.Length > 1)
            {
                string goodsAttrIds = goodsIdentityArray[1];
                if (goodsAttrIds != null && goodsAttrIds != "")
                {
                    // Attribute ids are turned into a comma list, "1|2" becoming "1,2", and
                    // resolved to a display string joined by spaces.
                    goodsAttrIds = goodsAttrIds.Replace("|", ",");
                    GoodsAttrValueBL goodsAttrValueBL = new GoodsAttrValueBL();
                    cart.GoodsAttrDes = goodsAttrValueBL.GetNameValueListByIdList(goodsAttrIds, " ");
                }
            }

            GoodsInfoBL goodsInfoBL = new GoodsInfoBL();
            GoodsInfo goods;
            string msg = goodsInfoBL.GetGoodsPriceInfo(goodsId_, out goods);
            if (!msg.Equals(def.SUCCESS))
            {
                return msg;
            }
            if (goods == null)
            {
                return "未获取到商品信息";
            }
            cart.GoodsName = goods.GoodsName;
            cart.GoodsNameExt = goods.GoodsNameExt;
            cart.GoodsNo = goods.GoodsNo;

            // Gift lines return here with only name fields set, so no prices, points or amount are
            // filled for them.
            if (IsGift(goodsIdentity))
            {
                return def.SUCCESS;
            }

            //转分
            cart.PresentIntegral = goods.PresentIntegral;
            cart.PresentIntegralTotal = cart.PresentIntegral * cart.Numeric;

            cart.MarketPrice = goods.MarketPrice;
            cart.ShopPrice = goods.ShopPrice;

            DateTime now = DateTime.Now.Date;

            // The promotion price applies only when flagged and today's date lies within the start
            // and end dates, both inclusive.
            if (goods.PromoteFlag == 1
                && now >= goods.PromoteStartDate
                && now <= goods.PromoteEndDate)
            {
                cart.PromotePrice = goods.PromotePrice;
            }

            if (goods.VipDiscountFlag == 1)
            {
                UserInfoBL userInfoBL = new UserInfoBL();
                UserInfo userInfo;
                msg = userInfoBL.GetUserRank(UserLoginBL.Instance.UserId, out userInfo);
                if (msg.Equals(def.SUCCESS))
                {
                    // A rank discount is kept only when strictly between 0 and 100, read as a
                    // percentage of the price.
                    if (userInfo.MyUserRank != null
                        && userInfo.MyUserRank.Discount > 0
                        && userInfo.MyUserRank.Discount < 100)
                    {
                        cart.VipDiscount = userInfo.MyUserRank.Discount;
                    }
                }
            }

            // A promotion price of 0 means no promotion, so the shop price is the base.
            decimal price = cart.PromotePrice == 0 ? cart.ShopPrice : cart.PromotePrice;

            string priceJson = "";
            if (goodsIdentityArray.Length > 2)
            {
                priceJson = goodsIdentityArray[2];
            }
            // The third segment holds '|'-separated "type>ruleId" pairs; only type 1 is acted on,
            // and a ruleId seen before is skipped so one rule is not applied twice.
            if (priceJson != null && priceJson != "")
            {
                string[] strArr = priceJson.Split('|');
                List<int> appliedRuleIds = new List<int>();
                foreach (string item in strArr)
                {
                    if (item != null && item != "" && item.IndexOf(">") > 0)
                    {
                        int type = Common.GetInt(item.Split('>')[0]);
                        int ruleId = Common.GetInt(item.Split('>')[1]);
                        if (type == 1) //优惠活动价
                        {
                            if (appliedRuleIds.Contains(ruleId))
                            {
                                continue;
                            }
                            appliedRuleIds.Add(ruleId);
                            ActivityGoodsFavourInfoBL bl = new ActivityGoodsFavourInfoBL(goodsId_, ruleId);
                            // Each rule applies one effect, checked in order: a multiplier other
                            // than 1, else a fixed reduction, else extra gift allowance. Example:
                            // base 100 with Discount 0.9 gives 90, and a later ReduceAmount of 5
                            // from another rule gives 85.
                            if (bl.Discount != 1)
                            {
                                price = price * (decimal)bl.Discount;
                                cart.FavourPrice = price;
                            }
                            else if (bl.ReduceAmount != 0)
                            {
                                price -= bl.ReduceAmount;
                                cart.FavourPrice = price;
                            }
                            else if (bl.GiftNumeric != 0)
                            {
                                //赠礼品.
                                cart.PresentGiftNumeric = cart.PresentGiftNumeric + bl.GiftNumeric;
                            }
                        }

                    }
                }
            }

            cart.GoodsPrice = price;
            if (cart.VipDiscount != 0)
            {
                // The VIP percentage applies after activity rules. Example: price 90 with
                // VipDiscount 95 gives 85.50; a quantity of 2 then gives an Amount of 171.00.
                cart.GoodsPrice = Math.Round(price * cart.VipDiscount / 100, 2);
            }
            cart.Amount = Math.Round(cart.GoodsPrice * cart.Numeric, 2);

            return def.SUCCESS;
        }

        /// <summary>
        /// 获取购物车里的产品的物件信列表.
        /// </summary>
        /// <param name="carts">输出购物车列表，包括赠送的礼品</param>
        /// <param name="order">输出订单对像</param>
        public void GetCarts(out Dictionary<string, ShoppingCart> carts, out OrderInfo order)
        {
            carts = null;
            order = null;

            Dictionary<string, ShoppingCart> tempCarts;
            // Starts from the session-backed dictionary built by the other overload, so the lines
            // collected below are the same objects held in session.
            this.GetCarts(out tempCarts);

            if (tempCarts != null && tempCarts.Count > 0)
            {
                foreach (string goodsIdentity in tempCarts.Keys)
                {
                    //礼品跳过.
                    if (IsGift(goodsIdentity))
                    {
                        continue;
                    }
                    ShoppingCart cart = tempCarts[goodsIdentity];

                    // Despite the name, this is the gift allowance for the product: its quantity
                    // times PresentGiftNumeric.
                    int totalGoodsNumeric = cart.Numeric * cart.PresentGiftNumeric; //购物车里产品总数量.

                    int numeric = GetGiftNumeric(goodsIdentity, tempCarts); //购物里物里礼品的总数
                    // A product whose gifts exceed its allowance is left out of the order together
                    // with all of its gifts.
                    if (numeric > totalGoodsNumeric)
                    {
                        continue;
                    }

                    if (carts == null)
                    {
                        carts = new Dictionary<string, ShoppingCart>();
                    }
                    if (!carts.ContainsKey(goodsIdentity))
                    {
                        carts.Add(goodsIdentity, cart);
                    }

                    //赠送的礼品.
                    foreach (string goodsIdentity2 in tempCarts.Keys)
                    {
                        if (!IsGift(goodsIdentity2))
                        {
                            continue;
                        }
                        // Gifts are matched by the part after the colon equalling this product's
                        // full key, attribute and rule segments included.
                        if (goodsIdentity2.Split(':')[1] == goodsIdentity)
                        {
                            if (!carts.ContainsKey(goodsIdentity2))
                            {
                                carts.Add(goodsIdentity2, tempCarts[goodsIdentity2]);
                            }
                        }
                    }
                }
            }

            //计算一些订单的信息.
            if (carts != null)
            {
                order = new OrderInfo();
                foreach (ShoppingCart cart in carts.Values)
                {
                    order.GoodsNumber += cart.Numeric;
                    // GoodsAmount sums market price times quantity, while FactAmount sums the
                    // priced line amounts.
                    order.GoodsAmount += cart.MarketPrice * cart.Numeric;
                    order.FactAmount += cart.Amount;
                    order.PresentIntegral += cart.PresentIntegralTotal;
                }

                PresentAmountBL presentAmountBL = new PresentAmountBL();
                // The amount PresentAmountBL returns for the order total is subtracted from
                // FactAmount. Example: lines totalling 300 with a returned value of 20 leave 280.
                order.PresentAmount = presentAmountBL.GetPresentAmont(order.FactAmount);
                order.FactAmount -= order.PresentAmount;
            }
        }

        /// <summary>
        /// 获取购物里物里礼品的总数
        /// </summary>
        /// <param name="goodsIdentity">产品Id</param>
        /// <returns></returns>
        public int GetGiftNumeric(string goodsIdentity)
        {
            int numeric = 0;
            // Gift keys have no gifts of their own, so they count as 0, as does a request without
            // the cart cookie.
            if (IsGift(goodsIdentity))
            {
                return numeric;
            }
            _myCookieCart = HttpContext.Current.Request.Cookies["ShoppingCarts"];
            if (_myCookieCart == null)
            {
                return numeric;
            }
            string[] keys = _myCookieCart.Values.AllKeys;
            foreach (string key in keys)
            {
                // Keys that begin with a colon have index 0 and are not counted here, although
                // IsGift would treat them as gifts.
                if (key.IndexOf(":") > 0)
                {
                    //是礼品.
                    string goodsId = key.Split(':')[1]; //取出产品Id.
                    if (goodsId == goodsIdentity)
                    {
                        // Sums quantities read from the request cookie, so changes written to the
                        // response in this request are not seen.
                        numeric += Common.GetInt(_myCookieCart.Values[key]);
                    }
                }
            }
            return numeric;
        }

        /// <summary>
        /// 获取购物里物里礼品的总数
        /// </summary>
        /// <param name="goodsIdentity">产品Id</param>
        /// <param name="carts">购物车</param>
        /// <returns></returns>
        public int GetGiftNumeric(string goodsIdentity, Dictionary<string, ShoppingCart> carts)
        {
            int numeric = 0;
            if (IsGift(goodsIdentity))
            {
                return numeric;
            }
            // Same count as the cookie overload, but taken from priced line quantities in the
            // given dictionary.
            foreach (string key in carts.Keys)
            {
                if (IsGift(key))
                {
                    //是礼品.
                    string goodsId = key.Split(':')[1]; //取出产品Id.
                    if (goodsId == goodsIdentity)
                    {
                        numeric += carts[key].Numeric;
                    }
                }
            }
            return numeric;
        }

        /// <summary>
        /// 从购物车里删除礼品.
        /// </summary>
        /// <param name="goodsIdentity">产品Id</param>
        public void DeleteGift(string goodsIdentity)
        {
            if(IsGift(goodsIdentity))
            {
                return;
            }
            _myCookieCart = HttpContext.Current.Request.Cookies["ShoppingCarts"];
            if (_myCookieCart != null)
            {
                string [] keys = _myCookieCart.Values.AllKeys;
                foreach ( string key in keys )
                {
                    if(key.IndexOf(":") > 0)
                    {
                        //是礼品.
                        string goodsId = key.Split(':')[1]; //取出产品Id.
                        if(goodsId == goodsIdentity)
                        {
                            // Removing while looping is possible here because AllKeys gives a
                            // separate array.
                            _myCookieCart.Values.Remove(key);
                            HttpContext.Current.Response.Cookies.Add(_myCookieCart);
                        }
                    }
                }
            }
            if (_myDictionaryCart != null)
            {
                // Keys are gathered first and removed afterwards, since a Dictionary cannot be
                // changed while its keys are being enumerated.
                List< string > list = new List< string >();
                foreach ( string key in _myDictionaryCart.Keys)
                {
                    if(key.IndexOf(":") > 0)
                    {
                        //是礼品.
                        string goodsId = key.Split(':')[1]; //取出产品Id.
                        if(goodsId == goodsIdentity)
                        {
                            list.Add(key);
                        }
                    }
                }
                foreach(string key in list)
                {
                    _myDictionaryCart.Remove(key);
                }
            }
        }

        /// <summary>
        /// 判断是不是礼品.
        /// </summary>
        /// <param name="goodsIdentity">产品Id，如果是礼品 1:2 , 1:2表示表示礼品Id为1，赠送的产品Id为2,如果是产品则有产品规格属性则是：2_1|2，2表示产品Id</param>
        /// <returns></returns>
        public bool IsGift(string goodsIdentity)
        {
            // Any colon, including at position 0, marks a gift key.
            return goodsIdentity.IndexOf(":") >= 0;
        }
    }
}
