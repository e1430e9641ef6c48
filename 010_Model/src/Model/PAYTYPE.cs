/*
 * Holds one settlement-method record: string code, name and property text, a set of int switches,
 * logo path, platform note and account strings, and two spare text fields. Every member is a plain
 * get/set over its own private field with no checks, so flags documented as 0 or 1 accept any int
 * and strings may be null. The class is Serializable, so the runtime serializer copies the private
 * fields. Members mix two prefixes, PT_ and PA_, and each property keeps the prefix of its field.
 */
using System;

namespace Model
{
    /// <summary>
    /// 结算方式表(实体层)
    /// </summary>
    [Serializable]
    public class PAYTYPE
    {
        #region Model
        private string _pt_code;
        private string _pt_name;
        private string _pt_prop;
        /// <summary>
        /// The six int fields from here through _pt_bank, like _pa_stop and _pt_havedeal, all
        /// default to 0 on a new object, so for the switches documented as 0 meaning no, an unset
        /// switch reads as no.
        /// </summary>
        private int _pt_clear;
        private int _pt_accountpay;
        private int _pt_not;
        private int _pt_erppt;
        private int _pt_online;
        private int _pt_bank;
        private string _pa_logo;
        private string _pa_note1;
        private string _pa_note2;
        private string _pa_note3;
        private string _pa_account;
        private int _pa_stop;
        /// <summary>
        /// PA_FIELD1 and PA_FIELD2 use generic names but are typed as strings, so numbers placed
        /// here are kept as text and compare as text, for example "10" sorts before "9".
        /// </summary>
        private string _pa_field1;
        private string _pa_field2;
        private int _pt_havedeal;
        private string _pt_text1;
        private string _pt_text2;
        public string PT_CODE
        {
            set { _pt_code = value; }
            get { return _pt_code; }
        }
        public string PT_NAME
        {
            set { _pt_name = value; }
            get { return _pt_name; }
        }
        public string PT_PROP
        {
            set { _pt_prop = value; }
            get { return _pt_prop; }
        }
        /// <summary>
        /// PT_CLEAR and PT_ACCOUNTPAY carry no description; like the rest they accept any int.
        /// </summary>
        public int PT_CLEAR
        {
            set { _pt_clear = value; }
            get { return _pt_clear; }
        }
        public int PT_ACCOUNTPAY
        {
            set { _pt_accountpay = value; }
            get { return _pt_accountpay; }
        }
        /// <summary>
        /// 发送消息选项
        /// </summary>
        public int PT_NOT
        {
            set { _pt_not = value; }
            get { return _pt_not; }
        }
        /// <summary>
        /// ERP预收款方式
        /// </summary>
        public int PT_ERPPT
        {
            set { _pt_erppt = value; }
            get { return _pt_erppt; }
        }
        /// <summary>
        /// 是否用于电子支付0为否1为是
        /// </summary>
        public int PT_ONLINE
        {
            // Nothing limits this to the documented 0 or 1; a value such as 2 is stored and
            // returned unchanged.
            set { _pt_online = value; }
            get { return _pt_online; }
        }
        /// <summary>
        /// 是否银行支付
        /// </summary>
        public int PT_BANK
        {
            set { _pt_bank = value; }
            get { return _pt_bank; }
        }
        /// <summary>
        /// 结算方式图片路径
        /// </summary>
        public string PA_LOGO
        {
            set { _pa_logo = value; }
            get { return _pa_logo; }
        }
        /// <summary>
        /// 用于支付平台字段
        /// </summary>
        public string PA_NOTE1
        {
            set { _pa_note1 = value; }
            get { return _pa_note1; }
        }
        /// <summary>
        /// 用于支付平台字段
        /// </summary>
        public string PA_NOTE2
        {
            set { _pa_note2 = value; }
            get { return _pa_note2; }
        }
        /// <summary>
        /// 用于支付平台字段
        /// </summary>
        public string PA_NOTE3
        {
            set { _pa_note3 = value; }
            get { return _pa_note3; }
        }
        /// <summary>
        /// 支付平台账户
        /// </summary>
        public string PA_ACCOUNT
        {
            set { _pa_account = value; }
            get { return _pa_account; }
        }
        /// <summary>
        /// 是否停用
        /// </summary>
        public int PA_STOP
        {
            // PA_STOP is an int, not a bool, and reads 0 when unset.
            set { _pa_stop = value; }
            get { return _pa_stop; }
        }
        /// <summary>
        /// 支付编号
        /// </summary>
        public string PA_FIELD1
        {
            set { _pa_field1 = value; }
            get { return _pa_field1; }
        }
        /// <summary>
        /// 支付平台名称
        /// </summary>
        public string PA_FIELD2
        {
            set { _pa_field2 = value; }
            get { return _pa_field2; }
        }
        /// <summary>
        /// 是否需要处理0否1是
        /// </summary>
        public int PT_HAVEDEAL
        {
            set { _pt_havedeal = value; }
            get { return _pt_havedeal; }
        }
        /// <summary>
        /// 内部code
        /// </summary>
        public string PT_TEXT1
        {
            set { _pt_text1 = value; }
            get { return _pt_text1; }
        }
        /// <summary>
        /// 字符型预留2
        /// </summary>
        public string PT_TEXT2
        {
            set { _pt_text2 = value; }
            get { return _pt_text2; }
        }
        #endregion Model
    }
}
