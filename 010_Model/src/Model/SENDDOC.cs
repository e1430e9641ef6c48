/*
 * Holds one shipping document as a flat set of properties. These cover who receives the goods and
 * where, the transport details, the quantity and money totals, and status flags for printing,
 * sending, back-filling, deletion and clearing, most of them paired with a person and a date.
 * Points, invoice and offer fields are also kept. Every member only stores a value, so totals and
 * status fields stay as set and change only when a caller assigns them. A new instance holds null
 * strings, zero numbers and DateTime.MinValue dates.
 */
using System;

namespace Model
{
    /// <summary>
    /// SENDDOC
    /// </summary>
    public class SENDDOC
    {
        public SENDDOC()
        { }


        #region"属性定义"

		/// <summary>
		/// SD_ID is a plain string. The naming prefix described in its comment is not enforced, so
		/// any text, null included, is accepted.
		/// </summary>
		private string _sd_id;
    	/// <summary>
        /// 单据名，依据不同的类型开头命名不同
        ///SO**** 表示普通单据
        /// </summary>
        public string SD_ID
        {
            set{ _sd_id=value;}
            get{return _sd_id;}
        }
		/// <summary>
		/// The code members from here through SD_TRANERCODE are free strings. Nothing here checks
		/// them against other tables.
		/// </summary>
		private string _sd_customercode;
    	/// <summary>
        /// 发货对象(客户)
        /// </summary>
        public string SD_CUSTOMERCODE
        {
            set{ _sd_customercode=value;}
            get{return _sd_customercode;}
        }
		private string _sd_orderid;
    	/// <summary>
        /// 汇总单据
        /// </summary>
        public string SD_ORDERID
        {
            set{ _sd_orderid=value;}
            get{return _sd_orderid;}
        }
		/// <summary>
		/// Carries a value with the same label as ORDERFROM.OF_CODE. The two are not linked in
		/// code, so matching them is up to the caller.
		/// </summary>
		private string _sd_ofcode;
    	/// <summary>
        /// 订单来源代码
        /// </summary>
        public string SD_OFCODE
        {
            set{ _sd_ofcode=value;}
            get{return _sd_ofcode;}
        }
		private string _sd_dtcode;
    	/// <summary>
        /// 交易代码
        /// </summary>
        public string SD_DTCODE
        {
            set{ _sd_dtcode=value;}
            get{return _sd_dtcode;}
        }
		private string _sd_tranercode;
    	/// <summary>
        /// 运输商代码
        /// </summary>
        public string SD_TRANERCODE
        {
            set{ _sd_tranercode=value;}
            get{return _sd_tranercode;}
        }
		/// <summary>
		/// The transport cost is a decimal and SD_COSTTYPE is a separate string. The cost is not
		/// adjusted by the type, and neither feeds into SD_AMT or the other totals.
		/// </summary>
		private decimal _sd_trancost;
    	/// <summary>
        /// 运输费用
        /// </summary>
        public decimal SD_TRANCOST
        {
            set{ _sd_trancost=value;}
            get{return _sd_trancost;}
        }
		private string _sd_costtype;
    	/// <summary>
        /// 运输费用类型
        /// </summary>
        public string SD_COSTTYPE
        {
            set{ _sd_costtype=value;}
            get{return _sd_costtype;}
        }
		private string _sd_tranid;
    	/// <summary>
        /// 运输单号
        /// </summary>
        public string SD_TRANID
        {
            set{ _sd_tranid=value;}
            get{return _sd_tranid;}
        }
		/// <summary>
		/// The receiver name, both phones, the address and the postcode are independent strings.
		/// None is required or formatted, so one phone may be null while the other is set.
		/// </summary>
		private string _sd_geter;
    	/// <summary>
        /// 接收人
        /// </summary>
        public string SD_GETER
        {
            set{ _sd_geter=value;}
            get{return _sd_geter;}
        }
		private string _sd_getphone1;
    	/// <summary>
        /// 接收人电话1
        /// </summary>
        public string SD_GETPHONE1
        {
            set{ _sd_getphone1=value;}
            get{return _sd_getphone1;}
        }
		private string _sd_getphone2;
    	/// <summary>
        /// 接收人电话2
        /// </summary>
        public string SD_GETPHONE2
        {
            set{ _sd_getphone2=value;}
            get{return _sd_getphone2;}
        }
		private string _sd_getaddress;
    	/// <summary>
        /// 接收人地址
        /// </summary>
        public string SD_GETADDRESS
        {
            set{ _sd_getaddress=value;}
            get{return _sd_getaddress;}
        }
		private string _sd_getpostcode;
    	/// <summary>
        /// 接收人邮编
        /// </summary>
        public string SD_GETPOSTCODE
        {
            set{ _sd_getpostcode=value;}
            get{return _sd_getpostcode;}
        }
		/// <summary>
		/// The quantity is a decimal, so fractional amounts can be stored. This class does not sum
		/// it from anything.
		/// </summary>
		private decimal _sd_qty;
    	/// <summary>
        /// 数量
        /// </summary>
        public decimal SD_QTY
        {
            set{ _sd_qty=value;}
            get{return _sd_qty;}
        }
		/// <summary>
		/// SD_DISC is stored as given. Nothing applies it to SD_AMT, and this class does not fix
		/// its scale (for example 0.9 versus 90).
		/// </summary>
		private decimal _sd_disc;
    	/// <summary>
        /// 折扣
        /// </summary>
        public decimal SD_DISC
        {
            set{ _sd_disc=value;}
            get{return _sd_disc;}
        }
		/// <summary>
		/// The totals are independent. With SD_AMT = 100 and SD_OFFERAMT = 20, SD_AAMT and SD_TAMT
		/// still read 0 until assigned, because no setter derives one total from another.
		/// </summary>
		private decimal _sd_amt;
    	/// <summary>
        /// 单据总额
        /// </summary>
        public decimal SD_AMT
        {
            set{ _sd_amt=value;}
            get{return _sd_amt;}
        }
		private decimal _sd_offeramt;
    	/// <summary>
        /// 优惠总额
        /// </summary>
        public decimal SD_OFFERAMT
        {
            set{ _sd_offeramt=value;}
            get{return _sd_offeramt;}
        }
		private decimal _sd_aamt;
    	/// <summary>
        /// 实收总额
        /// </summary>
        public decimal SD_AAMT
        {
            set{ _sd_aamt=value;}
            get{return _sd_aamt;}
        }
		private decimal _sd_tamt;
    	/// <summary>
        /// 应补总额
        /// </summary>
        public decimal SD_TAMT
        {
            set{ _sd_tamt=value;}
            get{return _sd_tamt;}
        }
		private string _sd_creater;
    	/// <summary>
        /// 创建人
        /// </summary>
        public string SD_CREATER
        {
            set{ _sd_creater=value;}
            get{return _sd_creater;}
        }
		/// <summary>
		/// DateTime cannot be null, so the creation, print, send, fill and delete dates all read
		/// DateTime.MinValue until they are stamped.
		/// </summary>
		private DateTime _sd_createdate;
    	/// <summary>
        /// 创建日期
        /// </summary>
        public DateTime SD_CREATEDATE
        {
            set{ _sd_createdate=value;}
            get{return _sd_createdate;}
        }
		private string _sd_note;
    	/// <summary>
        /// 备注
        /// </summary>
        public string SD_NOTE
        {
            set{ _sd_note=value;}
            get{return _sd_note;}
        }
		/// <summary>
		/// Setting SD_PRINT does not raise SD_PRINTCOUNT or stamp SD_PRINTER and SD_PRINTDATE. Code
		/// that records a print has to update all four itself. The count is an int that starts at
		/// 0.
		/// </summary>
		private int _sd_print;
    	/// <summary>
        /// 打印标记
        /// </summary>
        public int SD_PRINT
        {
            set{ _sd_print=value;}
            get{return _sd_print;}
        }
		private string _sd_printer;
    	/// <summary>
        /// 打印人
        /// </summary>
        public string SD_PRINTER
        {
            set{ _sd_printer=value;}
            get{return _sd_printer;}
        }
		private DateTime _sd_printdate;
    	/// <summary>
        /// 打印日期
        /// </summary>
        public DateTime SD_PRINTDATE
        {
            set{ _sd_printdate=value;}
            get{return _sd_printdate;}
        }
		private int _sd_printcount;
    	/// <summary>
        /// 打印次数
        /// </summary>
        public int SD_PRINTCOUNT
        {
            set{ _sd_printcount=value;}
            get{return _sd_printcount;}
        }
		/// <summary>
		/// The send flag, the sender and the send date are set separately. If a caller sets only
		/// the flag, the document reads as sent with a null sender and a MinValue date.
		/// </summary>
		private int _sd_send;
    	/// <summary>
        /// 发货标记
        /// </summary>
        public int SD_SEND
        {
            set{ _sd_send=value;}
            get{return _sd_send;}
        }
		private string _sd_sender;
    	/// <summary>
        /// 发货人
        /// </summary>
        public string SD_SENDER
        {
            set{ _sd_sender=value;}
            get{return _sd_sender;}
        }
		private DateTime _sd_senddate;
    	/// <summary>
        /// 发货日期
        /// </summary>
        public DateTime SD_SENDDATE
        {
            set{ _sd_senddate=value;}
            get{return _sd_senddate;}
        }
		/// <summary>
		/// The back-fill flag, filler and fill date follow the same pattern: independent fields
		/// with no order enforced between them.
		/// </summary>
		private int _sd_fill;
    	/// <summary>
        /// 回填标记
        /// </summary>
        public int SD_FILL
        {
            set{ _sd_fill=value;}
            get{return _sd_fill;}
        }
		private string _sd_filler;
    	/// <summary>
        /// 回填人
        /// </summary>
        public string SD_FILLER
        {
            set{ _sd_filler=value;}
            get{return _sd_filler;}
        }
		private DateTime _sd_filldate;
    	/// <summary>
        /// 回填日期
        /// </summary>
        public DateTime SD_FILLDATE
        {
            set{ _sd_filldate=value;}
            get{return _sd_filldate;}
        }
		/// <summary>
		/// SD_DELETE is a flag on the object, not a removal. The object keeps all its other values,
		/// and SD_DELETER and SD_DELETEDATE are set separately from it.
		/// </summary>
		private int _sd_delete;
    	/// <summary>
        /// 删除标记
        /// </summary>
        public int SD_DELETE
        {
            set{ _sd_delete=value;}
            get{return _sd_delete;}
        }
		private string _sd_deleter;
    	/// <summary>
        /// 作废人
        /// </summary>
        public string SD_DELETER
        {
            set{ _sd_deleter=value;}
            get{return _sd_deleter;}
        }
		private DateTime _sd_deletedate;
    	/// <summary>
        /// 作废日期
        /// </summary>
        public DateTime SD_DELETEDATE
        {
            set{ _sd_deletedate=value;}
            get{return _sd_deletedate;}
        }
		/// <summary>
		/// SD_CLEAR and SD_CLEAREDAMT are not tied together. For example, setting a cleared amount
		/// of 50 against an SD_AAMT of 100 leaves SD_CLEAR at whatever was last assigned.
		/// </summary>
		private int _sd_clear;
    	/// <summary>
        /// 清算标记
        /// </summary>
        public int SD_CLEAR
        {
            set{ _sd_clear=value;}
            get{return _sd_clear;}
        }
		private decimal _sd_clearedamt;
    	/// <summary>
        /// 已清算金额
        /// </summary>
        public decimal SD_CLEAREDAMT
        {
            set{ _sd_clearedamt=value;}
            get{return _sd_clearedamt;}
        }
		private string _sd_field1;
    	/// <summary>
        /// 备用字段1
        /// </summary>
        public string SD_FIELD1
        {
            set{ _sd_field1=value;}
            get{return _sd_field1;}
        }
		private string _sd_field2;
    	/// <summary>
        /// 备用字段2
        /// </summary>
        public string SD_FIELD2
        {
            set{ _sd_field2=value;}
            get{return _sd_field2;}
        }
		/// <summary>
		/// SD_ITGBUY is an int flag and SD_ITG is a decimal, so points may be fractional. Neither
		/// one changes the money totals.
		/// </summary>
		private int _sd_itgbuy;
    	/// <summary>
        /// 积分兑换标志
        /// </summary>
        public int SD_ITGBUY
        {
            set{ _sd_itgbuy=value;}
            get{return _sd_itgbuy;}
        }
		private decimal _sd_itg;
    	/// <summary>
        /// 计划兑换积分
        /// </summary>
        public decimal SD_ITG
        {
            set{ _sd_itg=value;}
            get{return _sd_itg;}
        }
		/// <summary>
		/// A new SENDDOC reads 0 here, which falls in the invoice-needed case under the rule in the
		/// comment below. SD_INVTITLE stays null until set.
		/// </summary>
		private int _sd_ninv;
    	/// <summary>
        /// 是否开发票  0 需要开发票   非0  不需要
        /// </summary>
        public int SD_NINV
        {
            set{ _sd_ninv=value;}
            get{return _sd_ninv;}
        }
		private string _sd_invtitle;
    	/// <summary>
        /// 发票抬头[001]
        /// </summary>
        public string SD_INVTITLE
        {
            set{ _sd_invtitle=value;}
            get{return _sd_invtitle;}
        }
		/// <summary>
		/// The offer type and offer ID are strings kept beside SD_OFFERAMT. The amount is not
		/// looked up from them.
		/// </summary>
		private string _sd_offertype;
     	/// <summary>
        /// 优惠类型
        /// </summary>
        public string SD_OFFERTYPE
        {
            set{ _sd_offertype=value;}
            get{return _sd_offertype;}
        }
		private string _sd_offerid;
    	/// <summary>
        /// 优惠ID
        /// </summary>
        public string SD_OFFERID
        {
            set{ _sd_offerid=value;}
            get{return _sd_offerid;}
        }
		#endregion
    }
}
