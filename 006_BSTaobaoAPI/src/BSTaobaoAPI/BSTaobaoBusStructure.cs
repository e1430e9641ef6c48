/*
 * Defines plain data records for items, trades and their orders, shipping, users, trade rates,
 * item add and update results, and SKUs, plus a list type that can hold any of them. Each record
 * type derives from one empty base class, and every field is a public string, so numbers, dates
 * and flags are kept as text and any conversion is left to the caller. The trade type is the only
 * one that nests records: AddChildBus and Trade_Order work on the same private list of orders.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Web;

namespace TORTEVIK.BSTaobaoAPI
{
    /// <summary>
    /// Elements are typed as Object, so any record or other value can be added. _AllCountNO is a
    /// separate string that is not derived from Count, so it can differ from the number of elements
    /// actually held.
    /// </summary>
    public class BSTaobaoBussinessList:List<Object>
    {
        public string _AllCountNO;
    }

    /// <summary>
    /// Carries no data and only has a parameterless constructor. Its sole role is to give the
    /// record types below a common base.
    /// </summary>
    public class BSTaobaoBussiness
    {
        public BSTaobaoBussiness()
        {
        }
    }

    /// <summary>
    /// No value is parsed here. For example, _price and _num stay text, so sorting or summing them
    /// needs conversion first.
    /// </summary>
    public class BSTaobaoItem : BSTaobaoBussiness
    {
        public string _iid;
        public string _title;
        public string _nick;
        public string _type;
        public string _cid;
        public string _seller_cids;
        public string _props;
        public string _desc;
        public string _pic_path;
        public string _num;
        public string _valid_thru;
        public string _list_time;
        public string _delist_time;
        public string _stuff_status;
        public string _location_state;
        public string _location_city;
        public string _price;
        public string _post_fee;
        public string _express_fee;
        public string _ems_fee;
        public string _has_discount;
        public string _freight_payer;
        public string _has_invoice;
        public string _has_warranty;
        public string _has_showcase;
        public string _modified;
        public string _increment;
        public string _auto_repost;
        public string _approve_status;
        public string _postage_id;
        public string _product_id;
        public string _auction_point;
        public string _property_alias;
    }

    public class BSTaobaoTrade : BSTaobaoBussiness
    {
        public string _seller_nick;
        public string _buyer_nick;
        public string _iid;
        public string _title;
        public string _price;
        public string _pic_path;
        public string _num;
        public string _created;
        public string _type;
        public string _tid;
        public string _alipay_no;
        public string _payment;
        public string _status;
        public string _seller_rate;
        public string _buyer_rate;
        /// <summary>
        /// This string is independent of the Trade_Order list, and nothing in this class keeps the
        /// two in step.
        /// </summary>
        public string _orders;

        /// <summary>
        /// Created with the object, so Trade_Order never returns null and AddChildBus can append
        /// immediately.
        /// </summary>
        private List<BSTaobaoTrade_Order> _TradeOrder = new List<BSTaobaoTrade_Order>();
        /// <summary>
        /// Returns the list itself, not a copy, so callers can add or remove orders through it as
        /// well as through AddChildBus.
        /// </summary>
        public List<BSTaobaoTrade_Order> Trade_Order
        {
            get
            {
                return _TradeOrder;
            }
        }

        /// <summary>
        /// Appends with no checks, so null and duplicate orders are accepted. Orders keep the
        /// sequence in which they were added.
        /// </summary>
        public void AddChildBus(BSTaobaoTrade_Order t)
        {
            _TradeOrder.Add(t);
        }
    }

    /// <summary>
    /// Its _tid is not filled from the parent trade when added through AddChildBus, so whoever
    /// builds the order sets it.
    /// </summary>
    public class BSTaobaoTrade_Order : BSTaobaoBussiness
    {
        public string _iid;
        public string _sku_id;
        public string _num;
        public string _title;
        public string _price;
        public string _pic_path;
        public string _seller_nick;
        public string _buyer_nick;
        public string _type;
        public string _created;
        public string _refund_status;
        public string _tid;
    }

    /// <summary>
    /// Like the other records, the start, end, created and modified times here are stored as
    /// unparsed text.
    /// </summary>
    public class BSTaobaoShipping:BSTaobaoBussiness
    {
        public string _tid;
        public string _buyer_nick;

        public string _delivery_start;
        public string _delivery_end;
        public string _out_sid;
        public string _item_title;
        public string _receiver_name;
        public string _status;
        public string _type;
        public string _freight_payer;
        public string _seller_confirm;
        public string _company_name;
        public string _created;
        public string _modified;
    }

    public class BSTaobaoUser:BSTaobaoBussiness
    {
        public string _nick;
        public string _sex;
        public string _buyer_credit;
        public string _seller_credit;
        public string _location_city;
        public string _location_state;
        public string _location_country;
        public string _created;
        public string _last_visit;
        public string _location_zip;
        public string _location_address;
        public string _real_name;
        public string _id_card;
        public string _phone;
        public string _mobile;
        public string _email;
        public string _birthday;
        public string _type;
        public string _has_more_pic;
        public string _shop_id;
        public string _itemimg_num;
        public string _itemimg_size;
        public string _propsimg_num;
        public string _propsimg_size;
        public string _auto_repost;
    }

    public class BSTaobaoTradeRate:BSTaobaoBussiness
    {
        public string _tid;
        public string _order_id;
        public string _role;
        public string _result;
        public string _content;
        public string _created;
        public string _anony;
        public string _rate_type;
        public string _item_title;
        public string _item_price;
        public string _nick;
    }

    /// <summary>
    /// Only the identifier and creation time are held here, not the full item fields.
    /// </summary>
    public class BSTaobaoItemAddBus : BSTaobaoBussiness
    {
        public string _iid;
        public string _created;
    }

    /// <summary>
    /// Mirrors the add record but stores a modification time instead of a creation time.
    /// </summary>
    public class BSTaobaoItemUpdateBus : BSTaobaoBussiness
    {
        public string _iid;
        public string _modified;
    }

    /// <summary>
    /// Linked to its item only through the _iid string, since nothing here nests SKUs under an item
    /// object.
    /// </summary>
    public class BSTaobaoItemSKU : BSTaobaoBussiness
    {
        public string _sku_id;
        public string _iid;
        public string _properties;
        public string _quantity;
        public string _price;
        public string _outer_id;
        public string _created;
        public string _modified;
    }


}
