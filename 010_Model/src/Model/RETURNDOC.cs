/*
 * Holds one return document: identifiers, customer and order links, carrier and freight, return
 * contact details, quantity and amounts, creation, check, deletion and clearing trails, and extra
 * fields for distribution, return type, second handling, reason and duty. Every property is a
 * plain get/set over its own private field, with no validation or derived values, so nothing
 * recomputes one amount from another and the 0/1 flags accept any int. The class is Serializable,
 * so the runtime serializer copies all 38 private fields.
 */
using System;
namespace Model
{
    // 表RETURNDOC的实体类
    [Serializable]
    public class RETURNDOC
    {
        /// <summary>
        /// RD_ID is a string, so this class does not generate or number it; a new object has it
        /// null.
        /// </summary>
        private string _rd_id;
        /// <summary>
        /// RD_CUSTOMERCODE and RD_DOCID are plain strings; the class does not check that they refer
        /// to an existing customer or order.
        /// </summary>
        private string _rd_customercode;
        private string _rd_docid;
        private string _rd_traner;
        /// <summary>
        /// Freight is decimal so a cost such as 12.50 is kept exactly; it defaults to 0, which
        /// looks the same as an explicitly entered 0.
        /// </summary>
        private decimal _rd_trancost;
        /// <summary>
        /// RD_COSTTYPE is free text; nothing restricts it to the three kinds listed on the
        /// property.
        /// </summary>
        private string _rd_costtype;
        private string _rd_tranid;
        private string _rd_returner;
        private string _rd_returnphone1;
        /// <summary>
        /// The second phone field is named with RETURNER while the first uses RETURN, so both names
        /// must be spelled exactly as declared.
        /// </summary>
        private string _rd_returnerphone2;
        private string _rd_returnaddress;
        /// <summary>
        /// The postcode is a string, so a code like 010020 keeps its leading zero.
        /// </summary>
        private string _rd_returnpostcode;
        /// <summary>
        /// Quantity is decimal rather than int, so fractional counts are accepted.
        /// </summary>
        private decimal _rd_qty;
        /// <summary>
        /// RD_DISC is a decimal with no range check, so 0.9 and 90 are both accepted; the scale is
        /// left to callers.
        /// </summary>
        private decimal _rd_disc;
        /// <summary>
        /// The property comments describe gross, net and tax amounts, e.g. 113.00, 100.00 and
        /// 13.00, but each is stored separately and the class never checks that gross equals net
        /// plus tax.
        /// </summary>
        private decimal _rd_amt;
        /// <summary>
        /// RD_OFFERAMT is a separate decimal and is not added into RD_AMT by this class.
        /// </summary>
        private decimal _rd_offeramt;
        private decimal _rd_aamt;
        private decimal _rd_tamt;
        /// <summary>
        /// RD_CREATER is a plain string; the property comment says the system fills it at login,
        /// but this class only stores what it is given.
        /// </summary>
        private string _rd_creater;
        /// <summary>
        /// RD_CREATEDATE, RD_CHECKDATE and RD_DELETEDATE are DateTime values; if never set they
        /// read DateTime.MinValue rather than null, so an unchecked or undeleted return still has a
        /// date value.
        /// </summary>
        private DateTime _rd_createdate;
        /// <summary>
        /// RD_STATETYPECODE is a string; the four states named on the property are not enforced
        /// here.
        /// </summary>
        private string _rd_statetypecode;
        private string _rd_note;
        /// <summary>
        /// RD_CHECK, RD_DELETE, RD_CLEAR and RD_SECDEAL are ints documented as 0 or 1 but stored
        /// unchanged, and they default to 0.
        /// </summary>
        private int _rd_check;
        /// <summary>
        /// Setting RD_CHECK does not fill RD_CHECKER or RD_CHECKDATE; callers set each of the three
        /// themselves, and the same holds for the deletion trio.
        /// </summary>
        private string _rd_checker;
        private DateTime _rd_checkdate;
        private int _rd_delete;
        private string _rd_deleter;
        private DateTime _rd_deletedate;
        private int _rd_clear;
        /// <summary>
        /// RD_CLEAREDAMT is kept separately from RD_CLEAR, so a partly cleared amount can coexist
        /// with RD_CLEAR at 0.
        /// </summary>
        private decimal _rd_clearedamt;
        private string _rd_field1;
        private string _rd_field2;
        /// <summary>
        /// RD_ITGBUY is an int whose property comment lists several codes; any int is accepted.
        /// </summary>
        private int _rd_itgbuy;
        /// <summary>
        /// RD_SUBITG is a decimal amount stored independently of the totals above.
        /// </summary>
        private decimal _rd_subitg;
        /// <summary>
        /// RD_RETURNTYPE, RD_REASON and RD_DUTY are free-text strings with no fixed list.
        /// </summary>
        private string _rd_returntype;
        private int _rd_secdeal;
        private string _rd_reason;
        private string _rd_duty;
        /// <summary>
        /// obj.RD_ID
        /// </summary>
        public string RD_ID
        {
            set { _rd_id = value; }
            get { return _rd_id; }
        }
        /// <summary>
        /// 客户编码
        /// obj.RD_CUSTOMERCODE
        /// </summary>
        public string RD_CUSTOMERCODE
        {
            set { _rd_customercode = value; }
            get { return _rd_customercode; }
        }
        /// <summary>
        /// 客户订单ID
        /// obj.RD_DOCID
        /// </summary>
        public string RD_DOCID
        {
            set { _rd_docid = value; }
            get { return _rd_docid; }
        }
        /// <summary>
        /// 快递公司编码
        /// obj.RD_TRANER
        /// </summary>
        public string RD_TRANER
        {
            set { _rd_traner = value; }
            get { return _rd_traner; }
        }
        /// <summary>
        /// 运费
        /// obj.RD_TRANCOST
        /// </summary>
        public decimal RD_TRANCOST
        {
            set { _rd_trancost = value; }
            get { return _rd_trancost; }
        }
        /// <summary>
        /// 运费类型：手工录入，实际称重，系统计算
        /// obj.RD_COSTTYPE
        /// </summary>
        public string RD_COSTTYPE
        {
            set { _rd_costtype = value; }
            get { return _rd_costtype; }
        }
        /// <summary>
        /// 快递单号
        /// obj.RD_TRANID
        /// </summary>
        public string RD_TRANID
        {
            set { _rd_tranid = value; }
            get { return _rd_tranid; }
        }
        /// <summary>
        /// 退货人姓名
        /// obj.RD_RETURNER
        /// </summary>
        public string RD_RETURNER
        {
            set { _rd_returner = value; }
            get { return _rd_returner; }
        }
        /// <summary>
        /// 联系电话1
        /// obj.RD_RETURNPHONE1
        /// </summary>
        public string RD_RETURNPHONE1
        {
            set { _rd_returnphone1 = value; }
            get { return _rd_returnphone1; }
        }
        /// <summary>
        /// 联系电话2
        /// obj.RD_RETURNERPHONE2
        /// </summary>
        public string RD_RETURNERPHONE2
        {
            set { _rd_returnerphone2 = value; }
            get { return _rd_returnerphone2; }
        }
        /// <summary>
        /// 详细地址
        /// obj.RD_RETURNADDRESS
        /// </summary>
        public string RD_RETURNADDRESS
        {
            set { _rd_returnaddress = value; }
            get { return _rd_returnaddress; }
        }
        /// <summary>
        /// 邮政编码
        /// obj.RD_RETURNPOSTCODE
        /// </summary>
        public string RD_RETURNPOSTCODE
        {
            set { _rd_returnpostcode = value; }
            get { return _rd_returnpostcode; }
        }
        /// <summary>
        /// 件数
        /// obj.RD_QTY
        /// </summary>
        public decimal RD_QTY
        {
            set { _rd_qty = value; }
            get { return _rd_qty; }
        }
        /// <summary>
        /// 折扣率
        /// obj.RD_DISC
        /// </summary>
        public decimal RD_DISC
        {
            set { _rd_disc = value; }
            get { return _rd_disc; }
        }
        /// <summary>
        /// 含增值税金额
        /// obj.RD_AMT
        /// </summary>
        public decimal RD_AMT
        {
            set { _rd_amt = value; }
            get { return _rd_amt; }
        }
        /// <summary>
        /// 费用
        /// obj.RD_OFFERAMT
        /// </summary>
        public decimal RD_OFFERAMT
        {
            set { _rd_offeramt = value; }
            get { return _rd_offeramt; }
        }
        /// <summary>
        /// 未含增值税金额
        /// obj.RD_AAMT
        /// </summary>
        public decimal RD_AAMT
        {
            set { _rd_aamt = value; }
            get { return _rd_aamt; }
        }
        /// <summary>
        /// 增值税金额
        /// obj.RD_TAMT
        /// </summary>
        public decimal RD_TAMT
        {
            set { _rd_tamt = value; }
            get { return _rd_tamt; }
        }
        /// <summary>
        /// 制单人（登陆时系统带出）
        /// obj.RD_CREATER
        /// </summary>
        public string RD_CREATER
        {
            set { _rd_creater = value; }
            get { return _rd_creater; }
        }
        /// <summary>
        /// 创建时间
        /// obj.RD_CREATEDATE
        /// </summary>
        public DateTime RD_CREATEDATE
        {
            set { _rd_createdate = value; }
            get { return _rd_createdate; }
        }
        /// <summary>
        /// 状态类型：订单提交，退货处理中，退货完成，订单取消
        /// obj.RD_STATETYPECODE
        /// </summary>
        public string RD_STATETYPECODE
        {
            set { _rd_statetypecode = value; }
            get { return _rd_statetypecode; }
        }
        /// <summary>
        /// 备注
        /// obj.RD_NOTE
        /// </summary>
        public string RD_NOTE
        {
            set { _rd_note = value; }
            get { return _rd_note; }
        }
        /// <summary>
        /// 是否审核0否1是
        /// obj.RD_CHECK
        /// </summary>
        public int RD_CHECK
        {
            set { _rd_check = value; }
            get { return _rd_check; }
        }
        /// <summary>
        /// 审核人
        /// obj.RD_CHECKER
        /// </summary>
        public string RD_CHECKER
        {
            set { _rd_checker = value; }
            get { return _rd_checker; }
        }
        /// <summary>
        /// 审核时间
        /// obj.RD_CHECKDATE
        /// </summary>
        public DateTime RD_CHECKDATE
        {
            set { _rd_checkdate = value; }
            get { return _rd_checkdate; }
        }
        /// <summary>
        /// 是否删除0否1是
        /// obj.RD_DELETE
        /// </summary>
        public int RD_DELETE
        {
            set { _rd_delete = value; }
            get { return _rd_delete; }
        }
        /// <summary>
        /// 删除人
        /// obj.RD_DELETER
        /// </summary>
        public string RD_DELETER
        {
            set { _rd_deleter = value; }
            get { return _rd_deleter; }
        }
        /// <summary>
        /// 删除日期
        /// obj.RD_DELETEDATE
        /// </summary>
        public DateTime RD_DELETEDATE
        {
            set { _rd_deletedate = value; }
            get { return _rd_deletedate; }
        }
        /// <summary>
        /// 是否结清0否1是
        /// obj.RD_CLEAR
        /// </summary>
        public int RD_CLEAR
        {
            set { _rd_clear = value; }
            get { return _rd_clear; }
        }
        /// <summary>
        /// 已结清金额
        /// obj.RD_CLEAREDAMT
        /// </summary>
        public decimal RD_CLEAREDAMT
        {
            set { _rd_clearedamt = value; }
            get { return _rd_clearedamt; }
        }
        /// <summary>
        /// 字符型预留1
        /// obj.RD_FIELD1
        /// </summary>
        public string RD_FIELD1
        {
            set { _rd_field1 = value; }
            get { return _rd_field1; }
        }
        /// <summary>
        /// 字符型预留2
        /// obj.RD_FIELD2
        /// </summary>
        public string RD_FIELD2
        {
            set { _rd_field2 = value; }
            get { return _rd_field2; }
        }
        /// <summary>
        /// 是否分销购买退货0否1分6积分1分销退货
        /// obj.RD_ITGBUY
        /// </summary>
        public int RD_ITGBUY
        {
            set { _rd_itgbuy = value; }
            get { return _rd_itgbuy; }
        }
        /// <summary>
        /// 分成金额
        /// obj.RD_SUBITG
        /// </summary>
        public decimal RD_SUBITG
        {
            set { _rd_subitg = value; }
            get { return _rd_subitg; }
        }
        /// <summary>
        /// 退货类型
        /// obj.RD_RETURNTYPE
        /// </summary>
        public string RD_RETURNTYPE
        {
            set { _rd_returntype = value; }
            get { return _rd_returntype; }
        }
        /// <summary>
        /// 是否二次处理0否1是
        /// obj.RD_SECDEAL
        /// </summary>
        public int RD_SECDEAL
        {
            set { _rd_secdeal = value; }
            get { return _rd_secdeal; }
        }
        /// <summary>
        /// 原因
        /// obj.RD_REASON
        /// </summary>
        public string RD_REASON
        {
            set { _rd_reason = value; }
            get { return _rd_reason; }
        }
        /// <summary>
        /// 责任人
        /// obj.RD_DUTY
        /// </summary>
        public string RD_DUTY
        {
            set { _rd_duty = value; }
            get { return _rd_duty; }
        }
    }
}
