/*
 * Holds one order header as a serializable property bag. It covers customer and consignee details,
 * several amounts, and groups of flag, person and date fields for check, second check, delete,
 * lock, print, waybill print, send and clear. Each public property stores into and returns its own
 * private field, with no validation or derived values. The amounts are independent decimals, so no
 * total is kept equal to a sum of the others. There is no required call order, and a new instance
 * has null strings, 0 numbers and DateTime.MinValue dates.
 */
using System;
namespace Model
{
	/// <summary>
	/// ORDERDOC
	/// </summary>
	[Serializable]
	public class ORDERDOC
	{
		/// <summary>
		/// The constructor does nothing. The explicit 0M and 0 initialisers on some fields equal
		/// the type defaults, so every field starts at its default either way.
		/// </summary>
		public ORDERDOC()
		{}
        #region 新增字段
        /// <summary>
        /// These two properties sit ahead of the Model region, and their public names are BYZD18
        /// and BYZD21, without the ORDER_ prefix used by the other order properties. Any lookup by
        /// property name has to use these exact names.
        /// </summary>
        private string _BYZD18;
        public string BYZD18
        {
            set { _BYZD18 = value; }
            get { return _BYZD18; }
        } 
        private string _BYZD21;
        public string BYZD21
        {
            set { _BYZD21 = value; }
            get { return _BYZD21; }
        } 
        #endregion

        #region Model
        private string _order_id;
		private string _order_aid;
		private string _order_customercode;
		private string _order_ofcode;
		private string _order_dtcode;
		private string _order_tranercode;
		private string _order_tranbillcode;
		/// <summary>
		/// The decimals initialised to 0M here start at the same value they would have without the
		/// initialiser. The two decimals without one, _order_itg and _BYZD26, also start at 0.
		/// </summary>
		private decimal _order_trancost=0M;
		private string _order_costnature;
		private string _order_geter;
		private string _order_geterphone1;
		private string _order_geterphone2;
		private string _order_getaddress;
		private string _order_getpostcode;
		/// <summary>
		/// Quantity is a decimal rather than an int, so a fractional quantity is stored exactly as
		/// assigned.
		/// </summary>
		private decimal _order_qty=0M;
		private decimal _order_disc=0M;
		/// <summary>
		/// ORDER_AMT, ORDER_OFFERAMT, ORDER_AAMT and ORDER_TAMT are stored separately. For example,
		/// setting ORDER_AMT to 100 and ORDER_OFFERAMT to 10 leaves ORDER_AAMT at whatever was last
		/// assigned, which is 0 on a new object, because no property computes one amount from
		/// another.
		/// </summary>
		private decimal _order_amt=0M;
		private decimal _order_offeramt=0M;
		private decimal _order_aamt=0M;
		private decimal _order_tamt=0M;
		private string _order_creater;
		/// <summary>
		/// Every DateTime in this class is non-nullable, so an unset date reads as
		/// DateTime.MinValue rather than null. To callers, "not set" and the earliest representable
		/// date look the same.
		/// </summary>
		private DateTime _order_createdate;
		private string _order_statetypecode;
		private string _order_note;
		/// <summary>
		/// The check and second-check groups each pair an int flag with a person and a date. The
		/// three values are independent, so setting a flag does not fill in the person or the time.
		/// </summary>
		private int _order_check;
		private string _order_checker;
		private DateTime _order_checkdate;
		private int _order_acheck;
		private string _order_achecker;
		private DateTime _order_acheckdate;
		/// <summary>
		/// The delete group records a flag, a person and a date on the object. Setting ORDER_DELETE
		/// changes no other field and removes nothing.
		/// </summary>
		private int _order_delete;
		private string _order_deleter;
		private DateTime _order_deletedate;
		private string _order_field1;
		private string _order_field2;
		private int _order_itgbuy;
		private decimal _order_itg;
		/// <summary>
		/// The invoice flag and the invoice title are independent, so ORDER_INVTITLE keeps its
		/// value even when ORDER_NINV is 0.
		/// </summary>
		private int _order_ninv;
		private string _order_invtitle;
		private string _order_offertype;
		private string _order_offerid;
		/// <summary>
		/// The lock group keeps who locked and who released the order, each with its own date.
		/// ORDER_LOCK is neither set nor cleared by any of those person or date properties.
		/// </summary>
		private int _order_lock;
		private string _order_locker;
		private DateTime _order_lockdate;
		private string _order_uplocker;
		private DateTime _order_uplockdate;
		/// <summary>
		/// Province, city and area are three free strings, and this class keeps no link between
		/// them.
		/// </summary>
		private string _order_province;
		private string _order_city;
		private string _order_area;
		/// <summary>
		/// There are two print groups: the ORDER_PRINT fields and the ORDER_TPRINT fields, each
		/// with a flag, a person, a date and a count. The counts are plain ints that change only
		/// when assigned, so they do not grow on their own.
		/// </summary>
		private int _order_print;
		private string _order_printer;
		private DateTime _order_printdate;
		private int _order_printcount;
		/// <summary>
		/// Send state follows the same pattern of an int flag with a separate person and date.
		/// </summary>
		private int _order_send;
		private string _order_sender;
		private DateTime _order_senddate;
		/// <summary>
		/// The clear flag and the clear amount are separate fields, so ORDER_CLEARAMT keeps its
		/// value whatever ORDER_CLEAR holds.
		/// </summary>
		private int _order_clear;
		private decimal _order_clearamt=0M;
		private decimal _order_weight=0M;
		private int _order_tprint;
		private string _order_tprinter;
		private DateTime _order_tprintdate;
		private int _order_tprintcount;
		/// <summary>
		/// ORDER_HAVEPAYED, ORDER_APAY and ORDER_SECDEAL are ints that start at 0. ORDER_PAYAMT is
		/// a separate decimal, so a paid flag of 1 alongside ORDER_PAYAMT of 0 is a state this
		/// object can hold.
		/// </summary>
		private int _order_havepayed;
		private int _order_apay;
		private int _order_secdeal;
		private decimal _order_payamt=0M;
		/// <summary>
		/// _order_ispromotion is the only int field with an explicit initialiser, and its 0 matches
		/// the default.
		/// </summary>
		private int _order_ispromotion=0;
		/// <summary>
		/// These last four fields do not use the lower-case _order_ naming. ORDER_BYZD19 and
		/// ORDER_BYZD26 are backed by _BYZD19 and _BYZD26, so searching for the property name will
		/// not find its field.
		/// </summary>
		private string _ORDER_BYZD8;
		private string _ORDER_BYZD3;
		private string _BYZD19;
		private decimal _BYZD26;
		/// <summary>
		/// order_id
		/// </summary>
		public string ORDER_ID
		{
			set{ _order_id=value;}
			get{return _order_id;}
		}
		/// <summary>
		/// 经销商编号
		/// </summary>
		public string ORDER_AID
		{
			set{ _order_aid=value;}
			get{return _order_aid;}
		}
		/// <summary>
		/// 客户编号
		/// </summary>
		public string ORDER_CUSTOMERCODE
		{
			set{ _order_customercode=value;}
			get{return _order_customercode;}
		}
		/// <summary>
		/// 送货单位（默认是自己的单位）
		/// </summary>
		public string ORDER_OFCODE
		{
			set{ _order_ofcode=value;}
			get{return _order_ofcode;}
		}
		/// <summary>
		/// 部门（默认是自己的部门）
		/// </summary>
		public string ORDER_DTCODE
		{
			set{ _order_dtcode=value;}
			get{return _order_dtcode;}
		}
		/// <summary>
		/// 物流公司
		/// </summary>
		public string ORDER_TRANERCODE
		{
			set{ _order_tranercode=value;}
			get{return _order_tranercode;}
		}
		/// <summary>
		/// 物流运单号
		/// </summary>
		public string ORDER_TRANBILLCODE
		{
			set{ _order_tranbillcode=value;}
			get{return _order_tranbillcode;}
		}
		/// <summary>
		/// 运费（￥）
		/// </summary>
		public decimal ORDER_TRANCOST
		{
			set{ _order_trancost=value;}
			get{return _order_trancost;}
		}
		/// <summary>
		/// 运费性质
		/// </summary>
		public string ORDER_COSTNATURE
		{
			set{ _order_costnature=value;}
			get{return _order_costnature;}
		}
		/// <summary>
		/// 收件人姓名
		/// </summary>
		public string ORDER_GETER
		{
			set{ _order_geter=value;}
			get{return _order_geter;}
		}
		/// <summary>
		/// 收件人电话1
		/// </summary>
		public string ORDER_GETERPHONE1
		{
			set{ _order_geterphone1=value;}
			get{return _order_geterphone1;}
		}
		/// <summary>
		/// 收件人电话2
		/// </summary>
		public string ORDER_GETERPHONE2
		{
			set{ _order_geterphone2=value;}
			get{return _order_geterphone2;}
		}
		/// <summary>
		/// 收件人地址
		/// </summary>
		public string ORDER_GETADDRESS
		{
			set{ _order_getaddress=value;}
			get{return _order_getaddress;}
		}
		/// <summary>
		/// 收件人邮编
		/// </summary>
		public string ORDER_GETPOSTCODE
		{
			set{ _order_getpostcode=value;}
			get{return _order_getpostcode;}
		}
		/// <summary>
		/// 合计数量
		/// </summary>
		public decimal ORDER_QTY
		{
			set{ _order_qty=value;}
			get{return _order_qty;}
		}
		/// <summary>
		/// 总折扣（会员卡购买消费不计入）
		/// </summary>
		public decimal ORDER_DISC
		{
			set{ _order_disc=value;}
			get{return _order_disc;}
		}
		/// <summary>
		/// 总实收价（￥）
		/// </summary>
		public decimal ORDER_AMT
		{
			set{ _order_amt=value;}
			get{return _order_amt;}
		}
		/// <summary>
		/// 总折让价（￥）折扣后加有价券优惠金额
		/// </summary>
		public decimal ORDER_OFFERAMT
		{
			set{ _order_offeramt=value;}
			get{return _order_offeramt;}
		}
		/// <summary>
		/// 实付金额（￥）
		/// </summary>
		public decimal ORDER_AAMT
		{
			set{ _order_aamt=value;}
			get{return _order_aamt;}
		}
		/// <summary>
		/// 总付款金额（￥）
		/// </summary>
		public decimal ORDER_TAMT
		{
			set{ _order_tamt=value;}
			get{return _order_tamt;}
		}
		/// <summary>
		/// 制单人
		/// </summary>
		public string ORDER_CREATER
		{
			set{ _order_creater=value;}
			get{return _order_creater;}
		}
		/// <summary>
		/// 制单日期
		/// </summary>
		public DateTime ORDER_CREATEDATE
		{
			set{ _order_createdate=value;}
			get{return _order_createdate;}
		}
		/// <summary>
		/// 状态类型
		/// </summary>
		public string ORDER_STATETYPECODE
		{
			set{ _order_statetypecode=value;}
			get{return _order_statetypecode;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string ORDER_NOTE
		{
			set{ _order_note=value;}
			get{return _order_note;}
		}
		
		
		/// <summary>
		/// ORDER_CHECK has no summary of its own. It is the flag part of the check group, alongside
		/// ORDER_CHECKER and ORDER_CHECKDATE.
		/// </summary>
		public int ORDER_CHECK
		{
			set{ _order_check=value;}
			get{return _order_check;}
		}
		/// <summary>
		/// 审核人
		/// </summary>
		public string ORDER_CHECKER
		{
			set{ _order_checker=value;}
			get{return _order_checker;}
		}
		/// <summary>
		/// 审核时间
		/// </summary>
		public DateTime ORDER_CHECKDATE
		{
			set{ _order_checkdate=value;}
			get{return _order_checkdate;}
		}
		/// <summary>
		/// 审核
		/// </summary>
		public int ORDER_ACHECK
		{
			set{ _order_acheck=value;}
			get{return _order_acheck;}
		}
		/// <summary>
		/// 审核人
		/// </summary>
		public string ORDER_ACHECKER
		{
			set{ _order_achecker=value;}
			get{return _order_achecker;}
		}
		/// <summary>
		/// 审核时间
		/// </summary>
		public DateTime ORDER_ACHECKDATE
		{
			set{ _order_acheckdate=value;}
			get{return _order_acheckdate;}
		}
		/// <summary>
		/// 删除标记（会员卡有删除就是灰色显示）
		/// </summary>
		public int ORDER_DELETE
		{
			set{ _order_delete=value;}
			get{return _order_delete;}
		}
		/// <summary>
		/// 删除人
		/// </summary>
		public string ORDER_DELETER
		{
			set{ _order_deleter=value;}
			get{return _order_deleter;}
		}
		/// <summary>
		/// 删除时间
		/// </summary>
		public DateTime ORDER_DELETEDATE
		{
			set{ _order_deletedate=value;}
			get{return _order_deletedate;}
		}
		/// <summary>
		/// 回单
		/// </summary>
		public string ORDER_FIELD1
		{
			set{ _order_field1=value;}
			get{return _order_field1;}
		}
		/// <summary>
		/// 回单
		/// </summary>
		public string ORDER_FIELD2
		{
			set{ _order_field2=value;}
			get{return _order_field2;}
		}
		/// <summary>
		/// 总店集团进货标记（1-是总店集团进货，0-批发）只做查询,创建1）查是否是总店客户
		/// </summary>
		public int ORDER_ITGBUY
		{
			set{ _order_itgbuy=value;}
			get{return _order_itgbuy;}
		}
		/// <summary>
		/// 进货单号（总店集团进货单的ORDER_IPDID）
		/// 创建1 ）新加入积分金额在出货单中，做积分，2）有手机查下个人积分是否小于用这个积分能使用。
		/// </summary>
		public decimal ORDER_ITG
		{
			set{ _order_itg=value;}
			get{return _order_itg;}
		}
		/// <summary>
		/// 是否开发票（0-不开，1-开）
		/// </summary>
		public int ORDER_NINV
		{
			set{ _order_ninv=value;}
			get{return _order_ninv;}
		}
		/// <summary>
		/// 个人或者企业
		/// </summary>
		public string ORDER_INVTITLE
		{
			set{ _order_invtitle=value;}
			get{return _order_invtitle;}
		}
		/// <summary>
		/// 优惠券类型
		/// </summary>
		public string ORDER_OFFERTYPE
		{
			set{ _order_offertype=value;}
			get{return _order_offertype;}
		}
		/// <summary>
		/// 优惠券编号
		/// </summary>
		public string ORDER_OFFERID
		{
			set{ _order_offerid=value;}
			get{return _order_offerid;}
		}
		/// <summary>
		/// 锁定
		/// </summary>
		public int ORDER_LOCK
		{
			set{ _order_lock=value;}
			get{return _order_lock;}
		}
		/// <summary>
		/// 锁定人
		/// </summary>
		public string ORDER_LOCKER
		{
			set{ _order_locker=value;}
			get{return _order_locker;}
		}
		/// <summary>
		/// 锁定日期
		/// </summary>
		public DateTime ORDER_LOCKDATE
		{
			set{ _order_lockdate=value;}
			get{return _order_lockdate;}
		}
		/// <summary>
		/// 解发人
		/// </summary>
		public string ORDER_UPLOCKER
		{
			set{ _order_uplocker=value;}
			get{return _order_uplocker;}
		}
		/// <summary>
		/// 解发日期
		/// </summary>
		public DateTime ORDER_UPLOCKDATE
		{
			set{ _order_uplockdate=value;}
			get{return _order_uplockdate;}
		}
		/// <summary>
		/// 省
		/// </summary>
		public string ORDER_PROVINCE
		{
			set{ _order_province=value;}
			get{return _order_province;}
		}
		/// <summary>
		/// 市
		/// </summary>
		public string ORDER_CITY
		{
			set{ _order_city=value;}
			get{return _order_city;}
		}
		/// <summary>
		/// 区
		/// </summary>
		public string ORDER_AREA
		{
			set{ _order_area=value;}
			get{return _order_area;}
		}
		/// <summary>
		/// 打印标记 0-未打印，1-打印
		/// </summary>
		public int ORDER_PRINT
		{
			set{ _order_print=value;}
			get{return _order_print;}
		}
		/// <summary>
		/// 打印人
		/// </summary>
		public string ORDER_PRINTER
		{
			set{ _order_printer=value;}
			get{return _order_printer;}
		}
		/// <summary>
		/// 打印时间
		/// </summary>
		public DateTime ORDER_PRINTDATE
		{
			set{ _order_printdate=value;}
			get{return _order_printdate;}
		}
		/// <summary>
		/// 打印次数
		/// </summary>
		public int ORDER_PRINTCOUNT
		{
			set{ _order_printcount=value;}
			get{return _order_printcount;}
		}
		/// <summary>
		/// 标记发送 0-未发送 1-已发送
		/// </summary>
		public int ORDER_SEND
		{
			set{ _order_send=value;}
			get{return _order_send;}
		}
		/// <summary>
		/// 发送人
		/// </summary>
		public string ORDER_SENDER
		{
			set{ _order_sender=value;}
			get{return _order_sender;}
		}
		/// <summary>
		/// 发送时间
		/// </summary>
		public DateTime ORDER_SENDDATE
		{
			set{ _order_senddate=value;}
			get{return _order_senddate;}
		}
		/// <summary>
		/// 是否冲销
		/// </summary>
		public int ORDER_CLEAR
		{
			set{ _order_clear=value;}
			get{return _order_clear;}
		}
		/// <summary>
		/// 冲销金额
		/// </summary>
		public decimal ORDER_CLEARAMT
		{
			set{ _order_clearamt=value;}
			get{return _order_clearamt;}
		}
		/// <summary>
		/// 单件重量
		/// </summary>
		public decimal ORDER_WEIGHT
		{
			set{ _order_weight=value;}
			get{return _order_weight;}
		}
		/// <summary>
		/// 面单打印 是否已打印 0-未打印 1-已打印
		/// </summary>
		public int ORDER_TPRINT
		{
			set{ _order_tprint=value;}
			get{return _order_tprint;}
		}
		/// <summary>
		/// 打印人
		/// </summary>
		public string ORDER_TPRINTER
		{
			set{ _order_tprinter=value;}
			get{return _order_tprinter;}
		}
		/// <summary>
		/// 打印时间
		/// </summary>
		public DateTime ORDER_TPRINTDATE
		{
			set{ _order_tprintdate=value;}
			get{return _order_tprintdate;}
		}
		/// <summary>
		/// 物流打印次数
		/// </summary>
		public int ORDER_TPRINTCOUNT
		{
			set{ _order_tprintcount=value;}
			get{return _order_tprintcount;}
		}
		/// <summary>
		/// 客户线上支付标记
		/// </summary>
		public int ORDER_HAVEPAYED
		{
			set{ _order_havepayed=value;}
			get{return _order_havepayed;}
		}
		/// <summary>
		/// 是否代付标识（暂时无效）
		/// </summary>
		public int ORDER_APAY
		{
			set{ _order_apay=value;}
			get{return _order_apay;}
		}
		/// <summary>
		/// 是否人工处理过单 （语义： 0表示系统自动入库， 1表示入某个工作人员手动建单）
		/// </summary>
		public int ORDER_SECDEAL
		{
			set{ _order_secdeal=value;}
			get{return _order_secdeal;}
		}
		/// <summary>
		/// 收款金额
		/// </summary>
		public decimal ORDER_PAYAMT
		{
			set{ _order_payamt=value;}
			get{return _order_payamt;}
		}
		/// <summary>
		/// 是否活动促销单集合
		/// </summary>
		public int ORDER_IsPromotion
		{
			set{ _order_ispromotion=value;}
			get{return _order_ispromotion;}
		}
		/// <summary>
		/// 订单的尾号（保留字段1，2个字符类型）
		/// </summary>
		public string ORDER_BYZD8
		{
			// The field name matches the property name apart from its leading underscore, unlike
			// the _order_ fields above.
			set{ _ORDER_BYZD8=value;}
			get{return _ORDER_BYZD8;}
		}
		/// <summary>
		/// 新商家编号，淘宝登录用户名对应的那个编号
		/// </summary>
		public string ORDER_BYZD3
		{
			set{ _ORDER_BYZD3=value;}
			get{return _ORDER_BYZD3;}
		}
		/// <summary>
		/// 保留字段ORDER_BYZD19，用来保存淘宝的 TRADE_ID（淘宝交易号）,因为ORDER_TAOBAOTID 在新的淘宝中显示的不是这个号
		/// </summary>
		public string ORDER_BYZD19
		{
			// The getter and setter both use _BYZD19; the ORDER_ prefix exists only in the public
			// name.
			set{ _BYZD19=value;}
			get{return _BYZD19;}
		}
		/// <summary>
		/// 预存款抵用金额
		/// </summary>
		public decimal ORDER_BYZD26
		{
			// This is a plain decimal with no initialiser, so it reads 0 until set. No other
			// amount in the class is adjusted by it.
			set{ _BYZD26=value;}
			get{return _BYZD26;}
		}
		#endregion Model
	}
}
