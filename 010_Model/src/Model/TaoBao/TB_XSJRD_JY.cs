using System;
namespace Model.TaoBao
{
    /// <summary>
    /// 类别：类，自定义类
    /// 功能：淘宝交易订单实体
    /// </summary>
    public class TB_XSJRD_JY
    {
        public TB_XSJRD_JY() { }
        #region 字段
        /// <summary>
        /// 单头内码(物理上无此ID字段，但在生成实体时添加此字段)
        /// </summary>
        private int _mid;
        public int MID { get { return _mid; } set { _mid = value; } }

        /// <summary>
        /// 对应单身内码(物理上无此ID字段，但在生成实体时添加此字段)
        /// </summary>
        private int _pid;
        public int PID { get { return _pid; } set { _pid = value; } }

        /// <summary>
        /// 对应单据内码(销售即日单内码)
        /// </summary>
        private int _tn_id;
        public int TN_ID { get { return _tn_id; } set { _tn_id = value; } }

        /// <summary>
        /// 支付宝交易号,如果有退款,此字段是退款时的新生成的支付宝交易号
        /// </summary>
        private string _alipay_no;
        public string alipay_no { get { return _alipay_no; } set { _alipay_no = value; } }

        /// <summary>
        /// 实付金额  由post|cod|express三部分构成(其中post为平邮金额;cod为货到付款金额;express为快递金额;邮费(包含三项)：三项加起来的总费用)
        /// </summary>
        private string _payment;
        /// <summary>
        /// Held as text, so sums and comparisons need parsing first: ordinal string comparison puts
        /// "12.00" before "9.00".
        /// </summary>
        public string payment { get { return _payment; } set { _payment = value; } }

        /// <summary>
        /// 交易状态  退款:TRADE_REFUNDED
        /// 查询所有非退款交易状态：TRADE_NO_CREATE_PAY(没有创建支付宝交易,也就是从来没有唤起支付宝的交易)
        ///                          WAIT_BUYER_PAY(等待买家付款)
        ///                          WAIT_SELLER_SEND_GOODS(等待卖家发货,即:买家已付款)
        ///                          WAIT_BUYER_CONFIRM_GOODS(等待买家确认收货,即:卖家已发货)
        ///                          TRADE_BUYER_SIGNED(买家已签收,货到付款专用)
        ///                          TRADE_FINISHED(交易成功)
        ///                          TRADE_CLOSED(交易关闭，也分为3种：１退款２赠送积分活动时的关闭３由于买家超时未付款的关闭)
        /// </summary>
        private string _status;
        /// <summary>
        /// Stored as given; nothing here checks it against the listed states, and TRADE_CLOSED
        /// alone does not say which of its three causes applied.
        /// </summary>
        public string status { get { return _status; } set { _status = value; } }

        /// <summary>
        /// 交易类型列表: fixed(一口价)，auction(拍卖) guarantee_trade(一口价、拍卖)，auto_delivery(自动发货) ec(直冲) cod(货到付款)
        /// fenxiao(分销) game_equipment(游戏装备) shopex_trade(ShopEX交易) netcn_trade(万网交易) external_trade(统一外部交易) 
        /// o2o_offlinetrade(O2O交易) step(万人骑-万人拍交易) nopaid(无付款订单) pre_auth_type(预授权0元购机交易) 
        /// wg_group_buying(微购物分仓分销) tc_yushou_type(当订单类型为预售)
        /// offline_bond(保证金交易) group_purchase(聚划算)
        /// tsc_groupsale(花呗分期) forex_sell(外汇速卖通) forex_distribute(外汇商家分销) forex_purchase(外汇采购)
        /// </summary>
        private string _type;
        public string type { get { return _type; } set { _type = value; } }

        /// <summary>
        /// 交易创建时间: 交易创建时间 日期格式:yyyy-MM-dd HH:mm:ss
        /// </summary>
        private DateTime _created;
        /// <summary>
        /// An unset creation time reads as DateTime.MinValue; the format noted above describes the
        /// source text, not this DateTime value.
        /// </summary>
        public DateTime created { get { return _created; } set { _created = value; } }

        /// <summary>
        /// 订单卖家是否已评价
        /// 该字段已经废弃  建议用trade_rate接口来进行评价状态查询
        /// </summary>
        private int _seller_rate;
        /// <summary>
        /// Any int is stored; an unset value reads as 0, the same as an explicit 0.
        /// </summary>
        public int seller_rate { get { return _seller_rate; } set { _seller_rate = value; } }

        /// <summary>
        /// 该交易买家是否已评价
        /// 该字段已经废弃，此字段请使用trade_rate接口  说明：买家对卖家的评价情况：只传入0或者1，1表示买家已评价,0表示买家未评价
        /// </summary>
        private int _buyer_rate;
        /// <summary>
        /// Only 0 and 1 are documented for this field; other ints are stored unchanged.
        /// </summary>
        public int buyer_rate { get { return _buyer_rate; } set { _buyer_rate = value; } }

        /// <summary>
        /// 对卖家的评价  也就是评论卖家服务的内容
        /// 该字段已经废弃(原先是买家对卖家评论的内容)
        /// </summary>
        private string _seller_rate_content;
        public string seller_rate_content { get { return _seller_rate_content; } set { _seller_rate_content = value; } }

        /// <summary>
        /// 买家对卖家评论的内容
        /// 该字段已经废弃
        /// </summary>
        private string _buyer_rate_content;
        public string buyer_rate_content { get { return _buyer_rate_content; } set { _buyer_rate_content = value; } }

        /// <summary>
        /// 保留字段１  把评价卖家服务的５个评价指标存入此字段
        /// 格式: 有几个卖家服务评价指标,字段里就有几个"*",然后就是各个指标的值.
        ///      比如:(有3个卖家服务评价指标)  *******   值1    值2    值3    
        /// </summary>
        private string _field1;
        /// <summary>
        /// Nothing here builds or parses this format; the count of asterisks is the only marker of
        /// how many values follow, so a value containing "*" would upset that count.
        /// </summary>
        public string field1 { get { return _field1; } set { _field1 = value; } }

        /// <summary>
        /// 保留字段２
        /// </summary>
        private string _field2;
        public string field2 { get { return _field2; } set { _field2 = value; } }

        #endregion
    }
}
