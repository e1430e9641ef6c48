/*
 * Turns XML replies from the Taobao open API into typed business objects. It handles items, trades
 * with their orders, trade ratings, users, shipments and SKUs, and it also handles the reply to
 * adding or updating an item. Each public method first passes settings to the static TaobaoAPI
 * helper: the app id, and for most overloads also a user/password pair or a session id. It then
 * asks the helper for an XmlDocument and returns null if none comes back; otherwise a private
 * parser walks the record nodes under /rsp and copies element text into string fields. List
 * parsers append each record to a BSTaobaoBussinessList and, for every kind except SKUs, raise a
 * per-kind static event after each append. getTBArea needs no request and returns a fixed region
 * table.
 */
using System.Windows.Forms ;
using System.Xml ;
using TORTEVIK.XML ;

namespace TORTEVIK.BSTaobaoAPI
{
    /// <summary>
    /// Static facade with no fields apart from the five events. All request settings go through
    /// TaobaoAPI's static setters at the start of each public method, so every call supplies its
    /// own app id, and its session or login where the overload takes one, before it fetches
    /// anything.
    /// </summary>
    public static class BSTaobaoBussinessAPI
    {
        /// <summary>
        /// Parameterless callback. A handler learns only that one more record was appended, not
        /// which one, and the list being filled is a local of the parser. Handlers can therefore
        /// count progress, for example against the totalResults text returned in the finished list,
        /// but cannot inspect the record itself.
        /// </summary>
        public delegate void AddBusinessEventHandler();
        /// <summary>
        /// Raised once for each item appended in getTaobaoItemBusList; a reply with 20 item nodes
        /// raises it 20 times, in document order. The event is static, so a handler added with +=
        /// stays attached for every later call in the process until it is removed with -=.
        /// </summary>
        public static event AddBusinessEventHandler OnAddTBItemBus;
        /// <summary>
        /// Raised once for each trade, only after that trade's nested orders have been attached and
        /// the trade has been appended to the list.
        /// </summary>
        public static event AddBusinessEventHandler OnAddTBTradeBus;
        /// <summary>
        /// Raised once for each trade rating appended while parsing a /rsp/traderate reply.
        /// </summary>
        public static event AddBusinessEventHandler OnAddTBTradeRateBus;
        /// <summary>
        /// Raised once for each user record appended while parsing a /rsp/user reply.
        /// </summary>
        public static event AddBusinessEventHandler OnAddTBUserBus;
        /// <summary>
        /// Raised once for each shipment appended while parsing a /rsp/ship reply. SKU parsing has
        /// no counterpart event.
        /// </summary>
        public static event AddBusinessEventHandler OnAddTBShippingBus;

        /// <summary>
        /// Adds an item together with its image bytes. This overload sets only the app id: it calls
        /// neither setSessionID nor setLoginPro. It returns null when the helper yields no
        /// document; otherwise it returns the iid/created pair read from the reply.
        /// </summary>
        public static BSTaobaoItemAddBus getTaobaoBaobeiAdd(string[,] par, byte[] image, string APPID,string CERTCODE)
        {
            // The app id is handed over before the request, so it is in place when
            // getXmlFromAddORUpdateBaobei runs on the next line.
            TaobaoAPI.setAPPID(APPID);
            // The same helper call serves both add and update. Nothing in this method marks the
            // request as an add; the only difference from getTaobaoBaobeiUpdate is which parser
            // reads the reply afterwards.
            XmlDocument doc = TaobaoAPI.getXmlFromAddORUpdateBaobei(par, image,CERTCODE);
            // A null document is passed straight back as null, so callers must test the result
            // before reading _iid or _created.
            if (doc == null) return null;
            return getItemAddBussiness(doc);
        }
        /// <summary>
        /// Same as the overload above, but it also hands a session id to TaobaoAPI. The session is
        /// set after the app id and before the request.
        /// </summary>
        public static BSTaobaoItemAddBus getTaobaoBaobeiAdd(string[,] par, byte[] image, string APPID, string CERTCODE,string SessionID)
        {
            TaobaoAPI.setAPPID(APPID);
            TaobaoAPI.setSessionID(SessionID);
            XmlDocument doc = TaobaoAPI.getXmlFromAddORUpdateBaobei(par, image, CERTCODE);
            if (doc == null) return null;
            return getItemAddBussiness(doc);
        }
        /// <summary>
        /// Builds the add result from the /rsp/item nodes and always returns an object, never null.
        /// If the reply has no item node, the fields keep their constructed values. If it has two,
        /// the second pass overwrites the first, so the result reflects the last item node.
        /// </summary>
        private static BSTaobaoItemAddBus getItemAddBussiness(XmlDocument doc)
        {
            BSTaobaoItemAddBus bus = new BSTaobaoItemAddBus();

            // The path starts at the document root, so only item elements that are direct children
            // of the rsp root are visited.
            foreach (XmlNode child in doc.SelectNodes("/rsp/item"))
            {
                // Takes the text of the first iid child of the current item node; any further iid
                // children are ignored.
                if (child.SelectNodes("iid") != null)
                    bus._iid = child.SelectNodes("iid").Item(0).InnerText;
                // The creation time is kept as the raw text from the reply; no date parsing
                // happens here.
                if (child.SelectNodes("created") != null)
                    bus._created = child.SelectNodes("created").Item(0).InnerText;
            }
            doc = null;
            return bus;
        }

        /// <summary>
        /// Update counterpart of getTaobaoBaobeiAdd without a session. It sends through the same
        /// helper call, then reads iid and modified instead of iid and created. It returns null
        /// when no document comes back.
        /// </summary>
        public static BSTaobaoItemUpdateBus getTaobaoBaobeiUpdate(string[,] par, byte[] image, string APPID, string CERTCODE)
        {
            TaobaoAPI.setAPPID(APPID);
            XmlDocument doc = TaobaoAPI.getXmlFromAddORUpdateBaobei(par, image, CERTCODE);
            if (doc == null) return null;
            return getItemUpdateBussiness(doc);
        }
        /// <summary>
        /// Update overload that also passes a session id, again set after the app id and before the
        /// request.
        /// </summary>
        public static BSTaobaoItemUpdateBus getTaobaoBaobeiUpdate(string[,] par, byte[] image, string APPID, string CERTCODE, string SessionID)
        {
            TaobaoAPI.setAPPID(APPID);
            TaobaoAPI.setSessionID(SessionID);
            XmlDocument doc = TaobaoAPI.getXmlFromAddORUpdateBaobei(par, image, CERTCODE);
            if (doc == null) return null;
            return getItemUpdateBussiness(doc);
        }
        /// <summary>
        /// Builds the update result and always returns an object, never null. With several
        /// /rsp/item nodes, each one overwrites the fields, so the last node wins; with none, the
        /// fields stay as constructed.
        /// </summary>
        private static BSTaobaoItemUpdateBus getItemUpdateBussiness(XmlDocument doc)
        {
            BSTaobaoItemUpdateBus bus = new BSTaobaoItemUpdateBus();

            // Same root-anchored walk as the add parser; only direct item children of rsp are
            // read.
            foreach (XmlNode child in doc.SelectNodes("/rsp/item"))
            {
                // The first iid child's text identifies the updated item in the returned object.
                if (child.SelectNodes("iid") != null)
                    bus._iid = child.SelectNodes("iid").Item(0).InnerText;
                if (child.SelectNodes("modified ") != null)
                    bus._modified = child.SelectNodes("modified ").Item(0).InnerText;
            }
            doc = null;
            return bus;
        }

        //获取淘宝平台数据，如果user、mode与登录信息不一致，则重新登录
        public static BSTaobaoBussinessList getTaobaoItem(string[,] par, string StrUser, string psdD, string APPID, string CERTCODE)
        {
            // Login-based overload: the user name and password go to TaobaoAPI before the app id,
            // and both are set before the request is made. Unlike the session overload below, no
            // session id is passed here.
            TaobaoAPI.setLoginPro(StrUser, psdD);
            TaobaoAPI.setAPPID(APPID);
            // par and CERTCODE are passed through untouched; what query is run is decided entirely
            // by par. This method only sets credentials and picks the item parser.
            XmlDocument doc = TaobaoAPI.getXmlFromTaobao(par, CERTCODE);
            if (doc == null) return null;
            else
                return getTaobaoItemBusList(doc);
        }
        /// <summary>
        /// Session-based overload. It sets the app id, then the session id, and never calls
        /// setLoginPro.
        /// </summary>
        public static BSTaobaoBussinessList getTaobaoItem(string[,] par, string APPID, string CERTCODE, string SessionID)
        {
            TaobaoAPI.setAPPID(APPID);
            TaobaoAPI.setSessionID(SessionID);
            XmlDocument doc = TaobaoAPI.getXmlFromTaobao(par, CERTCODE);
            if (doc == null) return null;
            else
                return getTaobaoItemBusList(doc);
        }
        /// <summary>
        /// Parses item records. The result list carries the server's totalResults text plus one
        /// BSTaobaoItem per /rsp/item node, in document order.
        /// </summary>
        private static BSTaobaoBussinessList getTaobaoItemBusList(XmlDocument doc)
        {
            BSTaobaoBussinessList list = new BSTaobaoBussinessList();
            // The public callers have already returned null for a null document, so this guard
            // only matters for other callers. It returns null rather than the empty list created
            // just above.
            if (doc == null)
                return null;
            // totalResults is read once from the root and stored as text. If the element is
            // absent, _AllCountNO keeps its constructed value, and the number is never compared
            // with how many records are parsed below.
            if (doc.SelectNodes("/rsp/totalResults").Item(0) != null) list._AllCountNO = doc.SelectNodes("/rsp/totalResults").Item(0).InnerText;
            foreach (XmlNode child in doc.SelectNodes("/rsp/item"))
            {
                // Pumps pending Windows Forms messages once per record, so a UI thread stays
                // responsive while a long reply is parsed. It also means UI handlers, such as
                // button clicks, can run between records, in the middle of this loop.
                Application.DoEvents();
                // A fresh object per node, so no field can carry over from the previous item.
                BSTaobaoItem bus = new BSTaobaoItem();
                // Every field follows one rule: copy the first matching child's text only if the
                // element exists. A present but empty element yields an empty string, while a
                // missing one leaves the field as constructed. All values stay strings; a price of
                // 12.50, for example, is stored as the text "12.50".
                if (child.SelectNodes("iid").Item(0) != null) bus._iid = child.SelectNodes("iid").Item(0).InnerText;
                if (child.SelectNodes("title").Item(0) != null) bus._title = child.SelectNodes("title").Item(0).InnerText;
                if (child.SelectNodes("nick").Item(0) != null) bus._nick = child.SelectNodes("nick").Item(0).InnerText;
                if (child.SelectNodes("type").Item(0) != null) bus._type = child.SelectNodes("type").Item(0).InnerText;
                if (child.SelectNodes("cid").Item(0) != null) bus._cid = child.SelectNodes("cid").Item(0).InnerText;
                if (child.SelectNodes("seller_cids").Item(0) != null) bus._seller_cids = child.SelectNodes("seller_cids").Item(0).InnerText;
                if (child.SelectNodes("props").Item(0) != null) bus._props = child.SelectNodes("props").Item(0).InnerText;
                if (child.SelectNodes("desc").Item(0) != null) bus._desc = child.SelectNodes("desc").Item(0).InnerText;
                if (child.SelectNodes("pic_path").Item(0) != null) bus._pic_path = child.SelectNodes("pic_path").Item(0).InnerText;
                if (child.SelectNodes("num").Item(0) != null) bus._num = child.SelectNodes("num").Item(0).InnerText;
                if (child.SelectNodes("valid_thru").Item(0) != null) bus._valid_thru = child.SelectNodes("valid_thru").Item(0).InnerText;
                if (child.SelectNodes("list_time").Item(0) != null) bus._list_time = child.SelectNodes("list_time").Item(0).InnerText;
                if (child.SelectNodes("delist_time").Item(0) != null) bus._delist_time = child.SelectNodes("delist_time").Item(0).InnerText;
                if (child.SelectNodes("stuff_status").Item(0) != null) bus._stuff_status = child.SelectNodes("stuff_status").Item(0).InnerText;
                // Here the presence of the location element decides whether the nested
                // location/state path is read. The user parser instead checks each nested path
                // itself.
                if (child.SelectNodes("location").Item(0) != null) bus._location_state = child.SelectNodes("location/state").Item(0).InnerText;
                // The same location check gates the city read, so state and city are both
                // attempted whenever a location element exists.
                if (child.SelectNodes("location").Item(0) != null) bus._location_city = child.SelectNodes("location/city").Item(0).InnerText;
                if (child.SelectNodes("price").Item(0) != null) bus._price = child.SelectNodes("price").Item(0).InnerText;
                if (child.SelectNodes("post_fee").Item(0) != null) bus._post_fee = child.SelectNodes("post_fee").Item(0).InnerText;
                if (child.SelectNodes("express_fee").Item(0) != null) bus._express_fee = child.SelectNodes("express_fee").Item(0).InnerText;
                if (child.SelectNodes("ems_fee").Item(0) != null) bus._ems_fee = child.SelectNodes("ems_fee").Item(0).InnerText;
                if (child.SelectNodes("has_discount").Item(0) != null) bus._has_discount = child.SelectNodes("has_discount").Item(0).InnerText;
                if (child.SelectNodes("freight_payer").Item(0) != null) bus._freight_payer = child.SelectNodes("freight_payer").Item(0).InnerText;
                if (child.SelectNodes("has_invoice").Item(0) != null) bus._has_invoice = child.SelectNodes("has_invoice").Item(0).InnerText;
                if (child.SelectNodes("has_warranty").Item(0) != null) bus._has_warranty = child.SelectNodes("has_warranty").Item(0).InnerText;
                if (child.SelectNodes("has_showcase").Item(0) != null) bus._has_showcase = child.SelectNodes("has_showcase").Item(0).InnerText;
                if (child.SelectNodes("modified").Item(0) != null) bus._modified = child.SelectNodes("modified").Item(0).InnerText;
                if (child.SelectNodes("increment").Item(0) != null) bus._increment = child.SelectNodes("increment").Item(0).InnerText;
                if (child.SelectNodes("auto_repost").Item(0) != null) bus._auto_repost = child.SelectNodes("auto_repost").Item(0).InnerText;
                if (child.SelectNodes("approve_status").Item(0) != null) bus._approve_status = child.SelectNodes("approve_status").Item(0).InnerText;
                if (child.SelectNodes("postage_id").Item(0) != null) bus._postage_id = child.SelectNodes("postage_id").Item(0).InnerText;
                if (child.SelectNodes("product_id").Item(0) != null) bus._product_id = child.SelectNodes("product_id").Item(0).InnerText;
                if (child.SelectNodes("auction_point").Item(0) != null) bus._auction_point = child.SelectNodes("auction_point").Item(0).InnerText;
                if (child.SelectNodes("property_alias").Item(0) != null) bus._property_alias = child.SelectNodes("property_alias").Item(0).InnerText;

                // The item is appended before the event fires, so the count of raised events
                // always equals the number of items added so far.
                list.Add(bus);
                if (OnAddTBItemBus != null) OnAddTBItemBus(); ;

            }
            doc = null;
            return list;
        }
        //获取淘宝平台数据，如果user、mode与登录信息不一致，则重新登录
        public static BSTaobaoBussinessList getTaobaoTrade(string[,] par, string StrUser, string psdD, string APPID, string CERTCODE)
        {
            TaobaoAPI.setLoginPro(StrUser, psdD);
            TaobaoAPI.setAPPID(APPID);
            XmlDocument doc = TaobaoAPI.getXmlFromTaobao(par, CERTCODE);
            if (doc == null) return null;
            else
                return getTaobaoTradeBusList(doc);
        }
        public static BSTaobaoBussinessList getTaobaoTrade(string[,] par, string APPID, string CERTCODE, string SessionID)
        {
            TaobaoAPI.setAPPID(APPID);
            TaobaoAPI.setSessionID(SessionID);
            XmlDocument doc = TaobaoAPI.getXmlFromTaobao(par, CERTCODE);
            if (doc == null) return null;
            else
                return getTaobaoTradeBusList(doc);
        }
        /// <summary>
        /// Parses trade records. Each /rsp/trade node becomes a BSTaobaoTrade whose orders/order
        /// children become BSTaobaoTrade_Order objects, and the list also carries totalResults as
        /// text.
        /// </summary>
        private static BSTaobaoBussinessList getTaobaoTradeBusList(XmlDocument doc)
        {
            BSTaobaoBussinessList list = new BSTaobaoBussinessList();
            // As in the item parser, this null check only matters for callers other than the two
            // public getTaobaoTrade overloads, which filter null themselves.
            if (doc == null)
                return null;
            if (doc.SelectNodes("/rsp/totalResults").Item(0) != null) list._AllCountNO = doc.SelectNodes("/rsp/totalResults").Item(0).InnerText;
            // Only trade elements that are direct children of rsp are treated as trades. The order
            // elements beneath them are reached by the nested loop, not by this one.
            foreach (XmlNode child in doc.SelectNodes("/rsp/trade"))//获取交易
            {
                // Yields to the message loop once per trade; the nested order loop below does not
                // yield.
                Application.DoEvents();
                BSTaobaoTrade bus = new BSTaobaoTrade();

                #region 获取交易子LIST
                // The path is relative to the current trade, so each trade collects only its own
                // orders. A trade without an orders element gets no children, and orders are
                // attached in document order through AddChildBus.
                foreach (XmlNode child_order in child.SelectNodes("orders/order"))//子交易
                {
                    BSTaobaoTrade_Order bus2 = new BSTaobaoTrade_Order();
                    // Order fields use the same exists-then-copy rule as trades. Each order keeps
                    // its own iid, price, num and tid text, which can differ from the values on
                    // the parent trade.
                    if (child_order.SelectNodes("iid").Item(0) != null) bus2._iid = child_order.SelectNodes("iid").Item(0).InnerText;
                    if (child_order.SelectNodes("sku_id").Item(0) != null) bus2._sku_id = child_order.SelectNodes("sku_id").Item(0).InnerText;
                    if (child_order.SelectNodes("num").Item(0) != null) bus2._num = child_order.SelectNodes("num").Item(0).InnerText;
                    if (child_order.SelectNodes("title").Item(0) != null) bus2._title = child_order.SelectNodes("title").Item(0).InnerText;
                    if (child_order.SelectNodes("price").Item(0) != null) bus2._price = child_order.SelectNodes("price").Item(0).InnerText;
                    if (child_order.SelectNodes("pic_path").Item(0) != null) bus2._pic_path = child_order.SelectNodes("pic_path").Item(0).InnerText;
                    if (child_order.SelectNodes("seller_nick").Item(0) != null) bus2._seller_nick = child_order.SelectNodes("seller_nick").Item(0).InnerText;
                    if (child_order.SelectNodes("buyer_nick").Item(0) != null) bus2._buyer_nick = child_order.SelectNodes("buyer_nick").Item(0).InnerText;
                    if (child_order.SelectNodes("type").Item(0) != null) bus2._type = child_order.SelectNodes("type").Item(0).InnerText;
                    if (child_order.SelectNodes("created").Item(0) != null) bus2._created = child_order.SelectNodes("created").Item(0).InnerText;
                    if (child_order.SelectNodes("refund_status").Item(0) != null) bus2._refund_status = child_order.SelectNodes("refund_status").Item(0).InnerText;
                    if (child_order.SelectNodes("tid").Item(0) != null) bus2._tid = child_order.SelectNodes("tid").Item(0).InnerText;
                    // The order is attached to the trade before the trade reaches the list.
                    // Whoever reads the finished list therefore sees each trade with all of its
                    // orders already present.
                    bus.AddChildBus(bus2);
                }
                #endregion

                // The trade's own fields are copied after its orders. The two blocks write to
                // different objects, so their order does not change the result.
                if (child.SelectNodes("seller_nick").Item(0) != null) bus._seller_nick = child.SelectNodes("seller_nick").Item(0).InnerText;
                if (child.SelectNodes("buyer_nick").Item(0) != null) bus._buyer_nick = child.SelectNodes("buyer_nick").Item(0).InnerText;
                if (child.SelectNodes("iid").Item(0) != null) bus._iid = child.SelectNodes("iid").Item(0).InnerText;
                if (child.SelectNodes("title").Item(0) != null) bus._title = child.SelectNodes("title").Item(0).InnerText;
                if (child.SelectNodes("price").Item(0) != null) bus._price = child.SelectNodes("price").Item(0).InnerText;
                if (child.SelectNodes("pic_path").Item(0) != null) bus._pic_path = child.SelectNodes("pic_path").Item(0).InnerText;
                if (child.SelectNodes("num").Item(0) != null) bus._num = child.SelectNodes("num").Item(0).InnerText;
                if (child.SelectNodes("created").Item(0) != null) bus._created = child.SelectNodes("created").Item(0).InnerText;
                if (child.SelectNodes("type").Item(0) != null) bus._type = child.SelectNodes("type").Item(0).InnerText;
                // tid is read at trade level here and separately at order level above, and both
                // are stored as raw text.
                if (child.SelectNodes("tid").Item(0) != null) bus._tid = child.SelectNodes("tid").Item(0).InnerText;
                if (child.SelectNodes("alipay_no").Item(0) != null) bus._alipay_no = child.SelectNodes("alipay_no").Item(0).InnerText;
                if (child.SelectNodes("payment").Item(0) != null) bus._payment = child.SelectNodes("payment").Item(0).InnerText;
                if (child.SelectNodes("status").Item(0) != null) bus._status = child.SelectNodes("status").Item(0).InnerText;
                if (child.SelectNodes("seller_rate").Item(0) != null) bus._seller_rate = child.SelectNodes("seller_rate").Item(0).InnerText;
                if (child.SelectNodes("buyer_rate").Item(0) != null) bus._buyer_rate = child.SelectNodes("buyer_rate").Item(0).InnerText;


                // The trade is appended first and then the event is raised, once per trade node,
                // never per order.
                list.Add(bus);
                if (OnAddTBTradeBus != null) OnAddTBTradeBus();
            }
            doc = null;
            return list;
        }
        //获取淘宝平台数据，如果user、mode与登录信息不一致，则重新登录
        public static BSTaobaoBussinessList getTaobaoTradeRate(string[,] par, string StrUser, string psdD, string APPID, string CERTCODE)
        {
            // Login-based rating fetch: the user and password are set first, then the app id, and
            // both before the request on the following lines.
            TaobaoAPI.setLoginPro(StrUser, psdD);
            TaobaoAPI.setAPPID(APPID);

            XmlDocument doc = TaobaoAPI.getXmlFromTaobao(par, CERTCODE);
            if (doc == null) return null;
            else
                return getTaobaoTradeRateBusList(doc);
        }
        public static BSTaobaoBussinessList getTaobaoTradeRate(string[,] par,  string APPID, string CERTCODE, string SessionID)
        {
            // Session-based rating fetch; the app id is set before the session id, and both are
            // set before the request.
            TaobaoAPI.setAPPID(APPID);
            TaobaoAPI.setSessionID(SessionID);

            XmlDocument doc = TaobaoAPI.getXmlFromTaobao(par, CERTCODE);
            if (doc == null) return null;
            else
                return getTaobaoTradeRateBusList(doc);
        }
        /// <summary>
        /// Parses rating records: each /rsp/traderate node becomes one BSTaobaoTradeRate, and
        /// totalResults is stored on the list as text.
        /// </summary>
        private static BSTaobaoBussinessList getTaobaoTradeRateBusList(XmlDocument doc)
        {
            BSTaobaoBussinessList list = new BSTaobaoBussinessList();
            if (doc == null)
                return null;
            if (doc.SelectNodes("/rsp/totalResults").Item(0) != null) list._AllCountNO = doc.SelectNodes("/rsp/totalResults").Item(0).InnerText;
            // Rating elements are taken only as direct children of the rsp root, in document
            // order.
            foreach (XmlNode child in doc.SelectNodes("/rsp/traderate"))
            {
                Application.DoEvents();
                BSTaobaoTradeRate bus = new BSTaobaoTradeRate();

                // All rating fields, including role, result and anony, are kept as raw strings
                // with no mapping to enums or booleans; missing elements leave the field as
                // constructed.
                if (child.SelectNodes("tid").Item(0) != null) bus._tid = child.SelectNodes("tid").Item(0).InnerText;
                if (child.SelectNodes("order_id").Item(0) != null) bus._order_id = child.SelectNodes("order_id").Item(0).InnerText;
                if (child.SelectNodes("role").Item(0) != null) bus._role = child.SelectNodes("role").Item(0).InnerText;
                if (child.SelectNodes("result").Item(0) != null) bus._result = child.SelectNodes("result").Item(0).InnerText;
                if (child.SelectNodes("content").Item(0) != null) bus._content = child.SelectNodes("content").Item(0).InnerText;
                if (child.SelectNodes("created").Item(0) != null) bus._created = child.SelectNodes("created").Item(0).InnerText;
                if (child.SelectNodes("anony").Item(0) != null) bus._anony = child.SelectNodes("anony").Item(0).InnerText;
                if (child.SelectNodes("rate_type").Item(0) != null) bus._rate_type = child.SelectNodes("rate_type").Item(0).InnerText;
                if (child.SelectNodes("item_title").Item(0) != null) bus._item_title = child.SelectNodes("item_title").Item(0).InnerText;
                if (child.SelectNodes("item_price").Item(0) != null) bus._item_price = child.SelectNodes("item_price").Item(0).InnerText;
                if (child.SelectNodes("nick").Item(0) != null) bus._nick = child.SelectNodes("nick").Item(0).InnerText;

                // The rating is appended before OnAddTBTradeRateBus fires, so events and appended
                // records stay one to one.
                list.Add(bus);
                if (OnAddTBTradeRateBus != null) OnAddTBTradeRateBus();
            }
            doc = null;
            return list;
        }
        //获取淘宝平台数据，如果user、mode与登录信息不一致，则重新登录
        public static BSTaobaoBussinessList getTaobaoUser(string[,] par, string StrUser, string psdD, string APPID, string CERTCODE)
        {
            // Login-based user fetch; it follows the same order as the other login overloads:
            // setLoginPro, then setAPPID, then the request.
            TaobaoAPI.setLoginPro(StrUser, psdD);
            TaobaoAPI.setAPPID(APPID);
            XmlDocument doc = TaobaoAPI.getXmlFromTaobao(par, CERTCODE);
            if (doc == null) return null;
            else
                return getTaobaoUserBusList(doc);
        }
        public static BSTaobaoBussinessList getTaobaoUser(string[,] par, string APPID, string CERTCODE, string SessionID)
        {
            // Session-based user fetch; the session id is handed over after the app id and before
            // the request.
            TaobaoAPI.setAPPID(APPID);
            TaobaoAPI.setSessionID(SessionID);
            XmlDocument doc = TaobaoAPI.getXmlFromTaobao(par, CERTCODE);
            if (doc == null) return null;
            else
                return getTaobaoUserBusList(doc);
        }
        /// <summary>
        /// Parses user records. Unlike the other list parsers, it has no null guard of its own and
        /// does not read totalResults, so _AllCountNO keeps its constructed value. It relies on its
        /// two callers having already returned null for a null document.
        /// </summary>
        private static BSTaobaoBussinessList getTaobaoUserBusList(XmlDocument doc)
        {
            BSTaobaoBussinessList list = new BSTaobaoBussinessList();
            // Each user element directly under rsp becomes one BSTaobaoUser, in document order.
            foreach (XmlNode child in doc.SelectNodes("/rsp/user"))
            {
                Application.DoEvents();
                BSTaobaoUser bus = new BSTaobaoUser();

                if (child.SelectNodes("nick").Item(0) != null) bus._nick = child.SelectNodes("nick").Item(0).InnerText;
                if (child.SelectNodes("sex").Item(0) != null) bus._sex = child.SelectNodes("sex").Item(0).InnerText;
                if (child.SelectNodes("buyer_credit").Item(0) != null) bus._buyer_credit = child.SelectNodes("buyer_credit").Item(0).InnerText;
                if (child.SelectNodes("seller_credit").Item(0) != null) bus._seller_credit = child.SelectNodes("seller_credit").Item(0).InnerText;
                // Each nested location path is checked on its own, so a location element that
                // holds only a city fills _location_city and leaves state, country, zip and
                // address as constructed.
                if (child.SelectNodes("location/city").Item(0) != null) bus._location_city = child.SelectNodes("location/city").Item(0).InnerText;
                if (child.SelectNodes("location/state").Item(0) != null) bus._location_state = child.SelectNodes("location/state").Item(0).InnerText;
                if (child.SelectNodes("location/country").Item(0) != null) bus._location_country = child.SelectNodes("location/country").Item(0).InnerText;
                if (child.SelectNodes("created").Item(0) != null) bus._created = child.SelectNodes("created").Item(0).InnerText;
                if (child.SelectNodes("last_visit").Item(0) != null) bus._last_visit = child.SelectNodes("last_visit").Item(0).InnerText;
                if (child.SelectNodes("location/zip").Item(0) != null) bus._location_zip = child.SelectNodes("location/zip").Item(0).InnerText;
                if (child.SelectNodes("location/address").Item(0) != null) bus._location_address = child.SelectNodes("location/address").Item(0).InnerText;
                if (child.SelectNodes("real_name").Item(0) != null) bus._real_name = child.SelectNodes("real_name").Item(0).InnerText;
                if (child.SelectNodes("id_card").Item(0) != null) bus._id_card = child.SelectNodes("id_card").Item(0).InnerText;
                if (child.SelectNodes("phone").Item(0) != null) bus._phone = child.SelectNodes("phone").Item(0).InnerText;
                if (child.SelectNodes("mobile").Item(0) != null) bus._mobile = child.SelectNodes("mobile").Item(0).InnerText;
                if (child.SelectNodes("email").Item(0) != null) bus._email = child.SelectNodes("email").Item(0).InnerText;
                if (child.SelectNodes("birthday").Item(0) != null) bus._birthday = child.SelectNodes("birthday").Item(0).InnerText;
                if (child.SelectNodes("type").Item(0) != null) bus._type = child.SelectNodes("type").Item(0).InnerText;
                // Flags and counts such as has_more_pic or itemimg_num are copied as text, with no
                // conversion to bool or int.
                if (child.SelectNodes("has_more_pic").Item(0) != null) bus._has_more_pic = child.SelectNodes("has_more_pic").Item(0).InnerText;
                if (child.SelectNodes("shop_id").Item(0) != null) bus._shop_id = child.SelectNodes("shop_id").Item(0).InnerText;
                if (child.SelectNodes("itemimg_num").Item(0) != null) bus._itemimg_num = child.SelectNodes("itemimg_num").Item(0).InnerText;
                if (child.SelectNodes("itemimg_size").Item(0) != null) bus._itemimg_size = child.SelectNodes("itemimg_size").Item(0).InnerText;
                if (child.SelectNodes("propsimg_num").Item(0) != null) bus._propsimg_num = child.SelectNodes("propsimg_num").Item(0).InnerText;
                if (child.SelectNodes("propsimg_size").Item(0) != null) bus._propsimg_size = child.SelectNodes("propsimg_size").Item(0).InnerText;
                if (child.SelectNodes("auto_repost").Item(0) != null) bus._auto_repost = child.SelectNodes("auto_repost").Item(0).InnerText;

                // Appended first, then OnAddTBUserBus fires once for this user.
                list.Add(bus);
                if (OnAddTBUserBus != null) OnAddTBUserBus();
            }
            doc = null;
            return list;
        }
        //获取淘宝平台数据，如果user、mode与登录信息不一致，则重新登录
        public static BSTaobaoBussinessList getTaobaoShipping(string[,] par, string StrUser, string psdD, string APPID, string CERTCODE)
        {
            // Login-based shipment fetch: the user and password are set first, then the app id,
            // then the request.
            TaobaoAPI.setLoginPro(StrUser, psdD);
            TaobaoAPI.setAPPID(APPID);
            XmlDocument doc = TaobaoAPI.getXmlFromTaobao(par, CERTCODE);
            if (doc == null) return null;
            else
                return getTaobaoShippingBusList(doc);
        }
        public static BSTaobaoBussinessList getTaobaoShipping(string[,] par, string APPID, string CERTCODE, string SessionID)
        {
            // Session-based shipment fetch; the app id comes before the session id, and both come
            // before the request.
            TaobaoAPI.setAPPID(APPID);
            TaobaoAPI.setSessionID(SessionID);
            XmlDocument doc = TaobaoAPI.getXmlFromTaobao(par, CERTCODE);
            if (doc == null) return null;
            else
                return getTaobaoShippingBusList(doc);
        }
        /// <summary>
        /// Parses shipment records: each /rsp/ship node becomes one BSTaobaoShipping, and
        /// totalResults is kept as text on the list when present.
        /// </summary>
        private static BSTaobaoBussinessList getTaobaoShippingBusList(XmlDocument doc)
        {
            BSTaobaoBussinessList list = new BSTaobaoBussinessList();
            if (doc == null)
                return null;
            if (doc.SelectNodes("/rsp/totalResults").Item(0) != null) list._AllCountNO = doc.SelectNodes("/rsp/totalResults").Item(0).InnerText;
            // The element name here is ship, not shipping; only ship elements directly under rsp
            // are visited.
            foreach (XmlNode child in doc.SelectNodes("/rsp/ship"))
            {
                Application.DoEvents();
                BSTaobaoShipping bus = new BSTaobaoShipping();
                // Each field is copied only when its element exists. Timestamps such as
                // delivery_start, created and modified stay as raw text, exactly as the reply
                // carries them.
                if (child.SelectNodes("tid").Item(0) != null) bus._tid = child.SelectNodes("tid").Item(0).InnerText;
                if (child.SelectNodes("buyer_nick").Item(0) != null) bus._buyer_nick = child.SelectNodes("buyer_nick").Item(0).InnerText;
                if (child.SelectNodes("delivery_start").Item(0) != null) bus._delivery_start = child.SelectNodes("delivery_start").Item(0).InnerText;
                if (child.SelectNodes("delivery_end").Item(0) != null) bus._delivery_end = child.SelectNodes("delivery_end").Item(0).InnerText;
                if (child.SelectNodes("out_sid").Item(0) != null) bus._out_sid = child.SelectNodes("out_sid").Item(0).InnerText;
                if (child.SelectNodes("item_title").Item(0) != null) bus._item_title = child.SelectNodes("item_title").Item(0).InnerText;
                if (child.SelectNodes("receiver_name").Item(0) != null) bus._receiver_name = child.SelectNodes("receiver_name").Item(0).InnerText;
                if (child.SelectNodes("status").Item(0) != null) bus._status = child.SelectNodes("status").Item(0).InnerText;
                if (child.SelectNodes("type").Item(0) != null) bus._type = child.SelectNodes("type").Item(0).InnerText;
                if (child.SelectNodes("freight_payer").Item(0) != null) bus._freight_payer = child.SelectNodes("freight_payer").Item(0).InnerText;
                if (child.SelectNodes("seller_confirm").Item(0) != null) bus._seller_confirm = child.SelectNodes("seller_confirm").Item(0).InnerText;
                if (child.SelectNodes("company_name").Item(0) != null) bus._company_name = child.SelectNodes("company_name").Item(0).InnerText;
                if (child.SelectNodes("created").Item(0) != null) bus._created = child.SelectNodes("created").Item(0).InnerText;
                if (child.SelectNodes("modified").Item(0) != null) bus._modified = child.SelectNodes("modified").Item(0).InnerText;

                // Appended first, then the shipment event is raised once for this node.
                list.Add(bus);
                if (OnAddTBShippingBus != null) OnAddTBShippingBus();
            }
            doc = null;
            return list;
        }
        /// <summary>
        /// 获取SKU
        /// </summary>
        public static BSTaobaoBussinessList getTaobaoItemSKU(string[,] par, string StrUser, string psdD, string APPID, string CERTCODE)
        {
            // Login-based SKU fetch, following the same order as the other login overloads:
            // setLoginPro, setAPPID, then the request.
            TaobaoAPI.setLoginPro(StrUser, psdD);
            TaobaoAPI.setAPPID(APPID);
            XmlDocument doc = TaobaoAPI.getXmlFromTaobao(par, CERTCODE);
            if (doc == null) return null;
            else
                return getTaobaoItemSKUList(doc);
        }

        /// <summary>
        /// Session-based SKU fetch; the app id is handed over before the session id.
        /// </summary>
        public static BSTaobaoBussinessList getTaobaoItemSKU(string[,] par, string APPID, string CERTCODE, string SessionID)
        {
            TaobaoAPI.setAPPID(APPID);
            TaobaoAPI.setSessionID(SessionID);
            XmlDocument doc = TaobaoAPI.getXmlFromTaobao(par, CERTCODE);
            if (doc == null) return null;
            else
                return getTaobaoItemSKUList(doc);
        }
        /// <summary>
        /// Parses SKU records into BSTaobaoItemSKU objects. Unlike the other list parsers, it
        /// neither calls Application.DoEvents nor raises any event, so the whole loop runs without
        /// yielding to the UI or notifying subscribers.
        /// </summary>
        private static BSTaobaoBussinessList getTaobaoItemSKUList(XmlDocument doc)
        {
            BSTaobaoBussinessList list = new BSTaobaoBussinessList();
            if (doc == null)
                return null;
            // totalResults is copied only when the element exists; otherwise _AllCountNO keeps its
            // constructed value.
            if (doc.SelectNodes("/rsp/totalResults").Item(0) != null) list._AllCountNO = doc.SelectNodes("/rsp/totalResults").Item(0).InnerText;
            // Each sku element directly under rsp becomes one entry, in document order.
            foreach (XmlNode child in doc.SelectNodes("/rsp/sku"))
            {
                Application.DoEvents();
                BSTaobaoItemSKU bus = new BSTaobaoItemSKU();
                // sku_id and iid are both stored, so each SKU can be related back to its item by
                // the iid text; all values remain strings.
                if (child.SelectNodes("sku_id").Item(0) != null) bus._sku_id = child.SelectNodes("sku_id").Item(0).InnerText;
                if (child.SelectNodes("iid").Item(0) != null) bus._iid = child.SelectNodes("iid").Item(0).InnerText;
                if (child.SelectNodes("properties").Item(0) != null) bus._properties = child.SelectNodes("properties").Item(0).InnerText;
                if (child.SelectNodes("quantity").Item(0) != null) bus._quantity = child.SelectNodes("quantity").Item(0).InnerText;
                if (child.SelectNodes("price").Item(0) != null) bus._price = child.SelectNodes("price").Item(0).InnerText;
                if (child.SelectNodes("outer_id").Item(0) != null) bus._outer_id = child.SelectNodes("outer_id").Item(0).InnerText;
                if (child.SelectNodes("created").Item(0) != null) bus._created = child.SelectNodes("created").Item(0).InnerText;
                if (child.SelectNodes("modified").Item(0) != null) bus._modified = child.SelectNodes("modified").Item(0).InnerText;

                // No event follows this append, so a subscriber waiting on item or trade events
                // sees nothing while SKUs are parsed.
                list.Add(bus);
            }
            doc = null;
            return list;
        }

        /// <summary>
        /// 获取淘宝地址库，[i,1]区域名，[i,0]项目ID，[i,2]省份ID
        /// </summary>
        /// <returns></returns>
        public static string[,] getTBArea()
        {
            // Builds a new array on every call, so a caller may change its copy without affecting
            // later calls. Rows are grouped: a header row whose first and third columns are equal,
            // then that group's member rows pointing back to it. For example, {"10002", ...,
            // "10001"} belongs to header "10001". There are 35 header ids of the form k*10000+1
            // for k = 1..35, and member ids count up from k*10000+2. Some groups, such as 20001,
            // 30001 and 270001, consist of the header alone. Name text varies in spacing and is
            // not unique across rows, so rows should be matched by id.
            return new string[,]{ 
            //安徽
                {"10001","安徽","10001"},
                {"10002","合肥(*), 合肥,","10001"},
                {"10003","安庆, 安庆,","10001"},
                {"10004","蚌埠, 蚌埠,","10001"},
                {"10005","亳州, 亳州,","10001"},
                {"10006","巢湖, 巢湖,","10001"},
                {"10007","滁州, 滁州,","10001"},
                {"10008","阜阳, 阜阳,","10001"},
                {"10009","贵池, 贵池,","10001"},
                {"10010","淮北, 淮北,","10001"},
                {"10011","淮化, 淮化,","10001"},
                {"10012","淮南, 淮南,","10001"},
                {"10013","黄山, 黄山,","10001"},
                {"10014","九华山, 九华山,","10001"},
                {"10015","六安, 六安,","10001"},
                {"10016","马鞍山, 马鞍山,","10001"},
                {"10017","宿州, 宿州,","10001"},
                {"10018","铜陵, 铜陵,","10001"},
                {"10019","屯溪, 屯溪,","10001"},
                {"10020","芜湖, 芜湖,","10001"},
                {"10021","宣城, 宣城","10001"},

            //北京
                {"20001","北京","20001"},
            //重庆
                {"30001","重庆","30001"},
            //福建
                {"40001","福建","40001"},
                {"40002","福州(*), 福州,","40001"},
                {"40003","福安, 福安,","40001"},
                {"40004","龙岩, 龙岩,","40001"},
                {"40005","南平, 南平,","40001"},
                {"40006","宁德, 宁德,","40001"},
                {"40007","莆田, 莆田,","40001"},
                {"40008","泉州, 泉州,","40001"},
                {"40009","三明, 三明,","40001"},
                {"40010","邵武, 邵武,","40001"},
                {"40011","石狮, 石狮,","40001"},
                {"40012","永安, 永安,","40001"},
                {"40013","武夷山, 武夷山,","40001"},
                {"40014","厦门, 厦门,","40001"},
                {"40015","漳州, 漳州","40001"},

            //甘肃
                {"50001","甘肃","50001"},
                {"50002","兰州(*), 兰州,","50001"},
                {"50003","白银, 白银,","50001"},
                {"50004","定西, 定西,","50001"},
                {"50005","敦煌, 敦煌,","50001"},
                {"50006","甘南, 甘南,","50001"},
                {"50007","金昌, 金昌,","50001"},
                {"50008","酒泉, 酒泉,","50001"},
                {"50009","临夏, 临夏,","50001"},
                {"50010","平凉, 平凉,","50001"},
                {"50011","天水, 天水,","50001"},
                {"50012","武都, 武都, ","50001"},
                {"50013","武威, 武威, ","50001"},
                {"50014","西峰, 西峰, ","50001"},
                {"50015","张掖, 张掖","50001"},

            //广东
                {"60001","广东","60001"},
                {"60002","广州(*), 广州,","60001"},
                {"60003","潮阳, 潮阳,","60001"},
                {"60004","潮州, 潮州,","60001"},
                {"60005","澄海, 澄海,","60001"},
                {"60006","东莞, 东莞,","60001"},
                {"60007","佛山, 佛山,","60001"},
                {"60008","河源, 河源,","60001"},
                {"60009","惠州, 惠州,","60001"},
                {"60010","江门, 江门,","60001"},
                {"60011","揭阳, 揭阳,","60001"},
                {"60012","开平, 开平,","60001"},
                {"60013","茂名, 茂名,","60001"},
                {"60014","梅州, 梅州,","60001"},
                {"60015","清远, 清远,","60001"},
                {"60016","汕头, 汕头,","60001"},
                {"60017","汕尾, 汕尾,","60001"},
                {"60018","韶关, 韶关,","60001"},
                {"60019","深圳, 深圳,","60001"},
                {"60020","顺德, 顺德,","60001"},
                {"60021","阳江, 阳江,","60001"},
                {"60022","英德, 英德,","60001"},
                {"60023","云浮, 云浮,","60001"},
                {"60024","增城, 增城,","60001"},
                {"60025","湛江, 湛江,","60001"},
                {"60026","肇庆, 肇庆, ","60001"},
                {"60027","中山, 中山, ","60001"},
                {"60028","珠海, 珠海","60001"},

            //广西
                {"70001","广西","70001"},
                {"70002","南宁(*), 南宁,","70001"},
                {"70003","百色, 百色,","70001"},
                {"70004","北海, 北海,","70001"},
                {"70005","桂林, 桂林,","70001"},
                {"70006","防城港, 防城港,","70001"},
                {"70007","河池, 河池,","70001"},
                {"70008","贺州, 贺州,","70001"},
                {"70009","柳州, 柳州,","70001"},
                {"70010","钦州, 钦州, ","70001"},
                {"70011","梧州, 梧州, ","70001"},
                {"70012","玉林, 玉林","70001"},

            //贵州
                {"80001","贵州","80001"},
                {"80002","贵阳(*), 贵阳,","80001"},
                {"80003","安顺, 安顺,","80001"},
                {"80004","毕节, 毕节,","80001"},
                {"80005","都匀, 都匀,","80001"},
                {"80006","凯里, 凯里,","80001"},
                {"80007","六盘水, 六盘水,","80001"},
                {"80008","铜仁, 铜仁,","80001"},
                {"80009","兴义, 兴义, ","80001"},
                {"80010","玉屏, 玉屏, ","80001"},
                {"80011","遵义, 遵义","80001"},

            //海南
                 {"90001","海南","90001"},
                {"90002","海口(*), 海口,","90001"},
                {"90003","儋县, 儋县,","90001"},
                {"90004","陵水, 陵水,","90001"},
                {"90005","琼海, 琼海,","90001"},
                {"90006","三亚, 三亚, ","90001"},
                {"90007","五指山, 五指山, ","90001"},
                {"90008","万宁, 万宁","90001"},

            //河北
                 {"100001","河北","100001"},
                {"100002","石家庄(*), 石家庄,","100001"},
                {"100003","保定, 保定,","100001"},
                {"100004","北戴河, 北戴河,","100001"},
                {"100005","沧州, 沧州,","100001"},
                {"100006","承德, 承德,","100001"},
                {"100007","丰润, 丰润,","100001"},
                {"100008","邯郸, 邯郸,","100001"},
                {"100009","衡水, 衡水,","100001"},
                {"100010","廊坊, 廊坊,","100001"},
                {"100011","南戴河, 南戴河,","100001"},
                {"100012","秦皇岛, 秦皇岛,","100001"},
                {"100013","唐山, 唐山,","100001"},
                {"100014","新城, 新城,","100001"},
                {"100015","邢台, 邢台, ","100001"},
                {"100016","张家口, 张家口","100001"},

            //黑龙江
                 {"110001","黑龙江","110001"},
                {"110002","哈尔滨(*), 哈尔滨,","110001"},
                {"110003","北安, 北安,","110001"},
                {"110004","大庆, 大庆,","110001"},
                {"110005","大兴安岭, 大兴安岭,","110001"},
                {"110006","鹤岗, 鹤岗,","110001"},
                {"110007","黑河, 黑河,","110001"},
                {"110008","佳木斯, 佳木斯,","110001"},
                {"110009","鸡西, 鸡西,","110001"},
                {"110010","牡丹江, 牡丹江,","110001"},
                {"110011","齐齐哈尔, 齐齐哈尔,","110001"},
                {"110012","七台河, 七台河,","110001"},
                {"110013","双鸭山, 双鸭山,","110001"},
                {"110014","绥化, 绥化,","110001"},
                {"110015","伊春, 伊春","110001"},

            //河南
                 {"120001","河南","120001"},
                {"120002","郑州(*), 郑州,","120001"},
                {"120003","安阳, 安阳,","120001"},
                {"120004","鹤壁, 鹤壁,","120001"},
                {"120005","潢川, 潢川,","120001"},
                {"120006","焦作, 焦作,","120001"},
                {"120007","济源, 济源,","120001"},
                {"120008","开封, 开封,","120001"},
                {"120009","漯河, 漯河,","120001"},
                {"120010","洛阳, 洛阳,","120001"},
                {"120011","南阳, 南阳,","120001"},
                {"120012","平顶山, 平顶山,","120001"},
                {"120013","濮阳, 濮阳,","120001"},
                {"120014","三门峡, 三门峡,","120001"},
                {"120015","商丘, 商丘,","120001"},
                {"120016","新乡, 新乡,","120001"},
                {"120017","信阳, 信阳,","120001"},
                {"120018","许昌, 许昌,","120001"},
                {"120019","周口, 周口, ","120001"},
                {"120020","驻马店, 驻马店","120001"},

           //湖北 
                 {"130001","湖北 ","130001"},
                {"130002","武汉(*), 武汉,","130001"},
                {"130003","恩施, 恩施,","130001"},
                {"130004","鄂州, 鄂州,","130001"},
                {"130005","黄冈, 黄冈,","130001"},
                {"130006","黄石, 黄石,","130001"},
                {"130007","荆门, 荆门,","130001"},
                {"130008","荆州, 荆州,","130001"},
                {"130009","潜江, 潜江,","130001"},
                {"130010","十堰, 十堰,","130001"},
                {"130011","随州, 随州,","130001"},
                {"130012","武穴, 武穴,","130001"},
                {"130013","仙桃, 仙桃,","130001"},
                {"130014","咸宁, 咸宁,","130001"},
                {"130015","襄阳, 襄阳,","130001"},
                {"130016","襄樊, 襄樊,","130001"},
                {"130017","孝感, 孝感,","130001"},
                {"130018","宜昌, 宜昌","130001"},

           //湖南
                {"140001","湖南","140001"},
                {"140002","长沙(*), 长沙,","140001"},
                {"140003","常德, 常德,","140001"},
                {"140004","郴州, 郴州,","140001"},
                {"140005","衡阳, 衡阳,","140001"},
                {"140006","怀化, 怀化,","140001"},
                {"140007","吉首, 吉首,","140001"},
                {"140008","娄底, 娄底,","140001"},
                {"140009","邵阳, 邵阳,","140001"},
                {"140010","湘潭, 湘潭,","140001"},
                {"140011","益阳, 益阳,","140001"},
                {"140012","岳阳, 岳阳,","140001"},
                {"140013","永州, 永州,","140001"},
                {"140014","张家界, 张家界,","140001"},
                {"140015","株洲, 株洲","140001"},

            //江苏
                 {"150001","江苏","150001"},
                {"150002","南京(*), 南京,","150001"},
                {"150003","常熟, 常熟,","150001"},
                {"150004","常州, 常州,","150001"},
                {"150005","海门, 海门,","150001"},
                {"150006","淮安, 淮安,","150001"},
                {"150007","江都, 江都,","150001"},
                {"150008","江阴, 江阴,","150001"},
                {"150009","昆山, 昆山,","150001"},
                {"150010","连云港, 连云港,","150001"},
                {"150011","南通, 南通,","150001"},
                {"150012","启东, 启东,","150001"},
                {"150013","沭阳, 沭阳,","150001"},
                {"150014","宿迁, 宿迁,","150001"},
                {"150015","苏州, 苏州,","150001"},
                {"150016","太仓, 太仓,","150001"},
                {"150017","泰州, 泰州,","150001"},
                {"150018","同里, 同里,","150001"},
                {"150019","无锡, 无锡,","150001"},
                {"150020","徐州, 徐州,","150001"},
                {"150021","盐城, 盐城,","150001"},
                {"150022","扬州, 扬州,","150001"},
                {"150023","宜兴, 宜兴,","150001"},
                {"150024","仪征, 仪征,","150001"},
                {"150025","张家港, 张家港, ","150001"},
                {"150026","镇江, 镇江, ","150001"},
                {"150027","周庄, 周庄","150001"},

             //江西
                {"160001","江西","160001"},
                {"160002","南昌(*), 南昌,","160001"},
                {"160003","抚州, 抚州,","160001"},
                {"160004","赣州, 赣州,","160001"},
                {"160005","吉安, 吉安,","160001"},
                {"160006","景德镇, 景德镇,","160001"},
                {"160007","井冈山, 井冈山,","160001"},
                {"160008","九江, 九江,","160001"},
                {"160009","庐山, 庐山,","160001"},
                {"160010","萍乡, 萍乡,","160001"},
                {"160011","上饶, 上饶,","160001"},
                {"160012","新余, 新余, ","160001"},
                {"160013","宜春, 宜春, ","160001"},
                {"160014","鹰潭, 鹰潭","160001"},

            //吉林
                {"170001","吉林","170001"},
                {"170002","长春(*), 长春,","170001"},
                {"170003","白城, 白城,","170001"},
                {"170004","白山, 白山,","170001"},
                {"170005","珲春, 珲春,","170001"},
                {"170006","辽源, 辽源,","170001"},
                {"170007","梅河, 梅河,","170001"},
                {"170008","吉林, 吉林,","170001"},
                {"170009","四平, 四平,","170001"},
                {"170010","松原, 松原,","170001"},
                {"170011","通化, 通化,","170001"},
                {"170012","延吉, 延吉","170001"},

            //辽宁
                 {"180001","辽宁","180001"},
                {"180002","沈阳(*), 沈阳,","180001"},
                {"180003","鞍山, 鞍山,","180001"},
                {"180004","本溪, 本溪,","180001"},
                {"180005","朝阳, 朝阳,","180001"},
                {"180006","大连, 大连,","180001"},
                {"180007","丹东, 丹东,","180001"},
                {"180008","抚顺, 抚顺,","180001"},
                {"180009","阜新, 阜新,","180001"},
                {"180010","葫芦岛, 葫芦岛,","180001"},
                {"180011","锦州, 锦州,","180001"},
                {"180012","辽阳, 辽阳,","180001"},
                {"180013","盘锦, 盘锦,","180001"},
                {"180014","铁岭, 铁岭,","180001"},
                {"180015","营口, 营口","180001"},

            //内蒙古
                {"190001","内蒙古","190001"},
                {"190002","呼和浩特(*), 呼和浩特,","190001"},
                {"190003","阿拉善盟, 阿拉善盟,","190001"},
                {"190004","包头, 包头,","190001"},
                {"190005","赤峰, 赤峰,","190001"},
                {"190006","东胜, 东胜,","190001"},
                {"190007","海拉尔, 海拉尔,","190001"},
                {"190008","集宁, 集宁,","190001"},
                {"190009","临河, 临河,","190001"},
                {"190010","通辽, 通辽,","190001"},
                {"190011","乌海, 乌海,","190001"},
                {"190012","乌兰浩特, 乌兰浩特, ","190001"},
                {"190013","锡林浩特, 锡林浩特","190001"},

            //宁夏
                 {"200001","宁夏","200001"},
                {"200002","银川(*), 银川,","200001"},
                {"200003","固原, 固原, ","200001"},
                {"200004","石嘴山, 石嘴山, ","200001"},
                {"200005","吴忠, 吴忠","200001"},

            //青海
                 {"210001","青海","210001"},
                {"210002","西宁(*), 西宁,","210001"},
                {"210003","德令哈, 德令哈,","210001"},
                {"210004","格尔木, 格尔木,","210001"},
                {"210005","共和, 共和,","210001"},
                {"210006","海东, 海东,","210001"},
                {"210007","海晏, 海晏,","210001"},
                {"210008","玛沁, 玛沁,","210001"},
                {"210009","同仁, 同仁, ","210001"},
                {"210010","玉树, 玉树","210001"},

            //山东
                 {"220001","山东","220001"},
                {"220002","济南(*), 济南,","220001"},
                {"220003","滨州, 滨州,","220001"},
                {"220004","兖州, 兖州,","220001"},
                {"220005","德州, 德州,","220001"},
                {"220006","东营, 东营,","220001"},
                {"220007","菏泽, 菏泽,","220001"},
                {"220008","济宁, 济宁,","220001"},
                {"220009","莱芜, 莱芜,","220001"},
                {"220010","聊城, 聊城,","220001"},
                {"220011","临沂, 临沂,","220001"},
                {"220012","蓬莱, 蓬莱,","220001"},
                {"220013","青岛, 青岛,","220001"},
                {"220014","曲阜, 曲阜,","220001"},
                {"220015","日照, 日照,","220001"},
                {"220016","泰安, 泰安,","220001"},
                {"220017","潍坊, 潍坊,","220001"},
                {"220018","威海, 威海,","220001"},
                {"220019","烟台, 烟台,","220001"},
                {"220020","枣庄, 枣庄,","220001"},
                {"220021","淄博, 淄博","220001"},

            //上海
                {"230001","上海","230001"},
                {"230002","上海, 上海, ","230001"},
                {"230003","崇明, 崇明, ","230001"},
                {"230004","朱家角, 朱家角","230001"},

            //山西
                {"240001","山西","240001"},
                {"240002","太原(*), 太原,","240001"},
                {"240003","长治, 长治,","240001"},
                {"240004","大同, 大同,","240001"},
                {"240005","候马, 候马,","240001"},
                {"240006","晋城, 晋城,","240001"},
                {"240007","离石, 离石,","240001"},
                {"240008","临汾, 临汾,","240001"},
                {"240009","宁武, 宁武,","240001"},
                {"240010","朔州, 朔州,","240001"},
                {"240011","忻州, 忻州,","240001"},
                {"240012","阳泉, 阳泉, ","240001"},
                {"240013","榆次, 榆次, ","240001"},
                {"240014","运城, 运城","240001"},

            //陕西
                {"250001","陕西","250001"},
                {"250002","西安(*), 西安,","250001"},
                {"250003","安康, 安康,","250001"},
                {"250004","宝鸡, 宝鸡,","250001"},
                {"250005","汉中, 汉中,","250001"},
                {"250006","渭南, 渭南,","250001"},
                {"250007","商州, 商州,","250001"},
                {"250008","绥德, 绥德,","250001"},
                {"250009","铜川, 铜川,","250001"},
                {"250010","咸阳, 咸阳,","250001"},
                {"250011","延安, 延安,","250001"},
                {"250012","榆林, 榆林","250001"},

            //四川
                {"260001","四川","260001"},
                {"260002","成都(*), 成都,","260001"},
                {"260003","巴中, 巴中,","260001"},
                {"260004","达州, 达州,","260001"},
                {"260005","德阳, 德阳,","260001"},
                {"260006","都江堰, 都江堰,","260001"},
                {"260007","峨眉山, 峨眉山,","260001"},
                {"260008","涪陵, 涪陵,","260001"},
                {"260009","广安, 广安,","260001"},
                {"260010","广元, 广元,","260001"},
                {"260011","九寨沟, 九寨沟,","260001"},
                {"260012","康定, 康定,","260001"},
                {"260013","乐山, 乐山,","260001"},
                {"260014","泸州, 泸州,","260001"},
                {"260015","马尔康, 马尔康,","260001"},
                {"260016","绵阳, 绵阳,","260001"},
                {"260017","眉山, 眉山,","260001"},
                {"260018","南充, 南充,","260001"},
                {"260019","内江, 内江,","260001"},
                {"260020","攀枝花, 攀枝花,","260001"},
                {"260021","遂宁, 遂宁,","260001"},
                {"260022","汶川, 汶川,","260001"},
                {"260023","西昌, 西昌,","260001"},
                {"260024","雅安, 雅安,","260001"},
                {"260025","宜宾, 宜宾, ","260001"},
                {"260026","自贡, 自贡,","260001"},
                {"260027","资阳, 资阳","260001"},

            //天津
                 {"270001","天津","270001"},

            //新疆
                {"280001","新疆","280001"},
                {"280002","乌鲁木齐(*), 乌鲁木齐,","280001"},
                {"280003","阿克苏, 阿克苏,","280001"},
                {"280004","阿勒泰, 阿勒泰,","280001"},
                {"280005","阿图什, 阿图什,","280001"},
                {"280006","博乐, 博乐,","280001"},
                {"280007","昌吉, 昌吉,","280001"},
                {"280008","东山, 东山,","280001"},
                {"280009","哈密, 哈密,","280001"},
                {"280010","和田, 和田,","280001"},
                {"280011","喀什, 喀什,","280001"},
                {"280012","克拉玛依, 克拉玛依,","280001"},
                {"280013","库车, 库车,","280001"},
                {"280014","库尔勒, 库尔勒,","280001"},
                {"280015","奎屯, 奎屯,","280001"},
                {"280016","石河子, 石河子,","280001"},
                {"280017","塔城, 塔城,","280001"},
                {"280018","吐鲁番, 吐鲁番, ","280001"},
                {"280019","伊宁, 伊宁","280001"},

            //西藏
                {"290001","西藏","290001"},
                {"290002","拉萨(*), 拉萨,","290001"},
                {"290003","阿里, 阿里,","290001"},
                {"290004","昌都, 昌都,","290001"},
                {"290005","林芝, 林芝,","290001"},
                {"290006","那曲, 那曲, ","290001"},
                {"290007","日喀则, 日喀则, ","290001"},
                {"290008","山南, 山南","290001"},

            //云南
                 {"300001","云南","300001"},
                {"300002","昆明(*), 昆明,","300001"},
                {"300003","大理, 大理,","300001"},
                {"300004","保山, 保山,","300001"},
                {"300005","楚雄, 楚雄,","300001"},
                {"300006","大理, 大理,","300001"},
                {"300007","东川, 东川,","300001"},
                {"300008","个旧, 个旧,","300001"},
                {"300009","景洪, 景洪,","300001"},
                {"300010","开远, 开远,","300001"},
                {"300011","临沧, 临沧,","300001"},
                {"300012","丽江, 丽江,","300001"},
                {"300013","六库, 六库,","300001"},
                {"300014","潞西, 潞西,","300001"},
                {"300015","曲靖, 曲靖,","300001"},
                {"300016","思茅, 思茅,","300001"},
                {"300017","文山, 文山,","300001"},
                {"300018","西双版纳, 西双版纳,","300001"},
                {"300019","玉溪, 玉溪, ","300001"},
                {"300020","中甸, 中甸, ","300001"},
                {"300021","昭通, 昭通","300001"},

            //浙江
                {"310001","浙江","310001"},
                {"310002","杭州(*), 杭州,","310001"},
                {"310003","安吉, 安吉,","310001"},
                {"310004","慈溪, 慈溪,","310001"},
                {"310005","定海, 定海,","310001"},
                {"310006","奉化, 奉化,","310001"},
                {"310007","海盐, 海盐,","310001"},
                {"310008","黄岩, 黄岩,","310001"},
                {"310009","湖州, 湖州,","310001"},
                {"310010","嘉兴, 嘉兴,","310001"},
                {"310011","金华, 金华,","310001"},
                {"310012","临安, 临安,","310001"},
                {"310013","临海, 临海,","310001"},
                {"310014","丽水, 丽水,","310001"},
                {"310015","宁波, 宁波,","310001"},
                {"310016","瓯海, 瓯海,","310001"},
                {"310017","平湖, 平湖,","310001"},
                {"310018","千岛湖, 千岛湖,","310001"},
                {"310019","衢州, 衢州,","310001"},
                {"310020","江山, 江山,","310001"},
                {"310021","瑞安, 瑞安,","310001"},
                {"310022","绍兴, 绍兴,","310001"},
                {"310023","嵊州, 嵊州,","310001"},
                {"310024","台州, 台州,","310001"},
                {"310025","温岭, 温岭,","310001"},
                {"310026","温州, 温州,","310001"},
                {"310027","舟山, 舟山","310001"},

            //香港
                 {"320001","香港","320001"},
                {"320002","香港, 香港, ","320001"},
                {"320003","九龙, 九龙,","320001"},
                {"320004","新界, 新界","320001"},

            //澳门
                {"330001","澳门","330001"},
                {"330002","澳门, 澳门","330001"},

             //台湾
                {"340001","台湾","340001"},
                {"340002","台北(*), 台北,","340001"},
                {"340003","基隆, 基隆, ","340001"},
                {"340004","台南, 台南, ","340001"},
                {"340005","台中, 台中,","340001"},
                {"340006","新竹, 新竹,","340001"},
                {"340007","嘉义, 嘉义,","340001"},
                {"340008","高雄, 高雄,","340001"},
                {"340009","金门县,金门县,","340001"},
                {"340010","其它, 其它","340001"},

            //海外
                {"350001"," 海外 ","350001"},
                {"350002","美国(*), 美国,","350001"},
                {"350003","英国, 英国, ","350001"},
                {"350004","法国, 法国, ","350001"},
                {"350005","瑞士, 瑞士, ","350001"},
                {"350006","澳洲, 澳洲, ","350001"},
                {"350007","新西兰, 新西兰, ","350001"},
                {"350008","加拿大, 加拿大, ","350001"},
                {"350009","奥地利, 奥地利, ","350001"},
                {"350010","韩国, 韩国, ","350001"},
                {"350011","日本, 日本, ","350001"},
                {"350012","德国, 德国, ","350001"},
                {"350013","其它国家, 其它国家","350001"}};
        }
    }
}
