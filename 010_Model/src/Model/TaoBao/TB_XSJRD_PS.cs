/*
 * Holds one TB_XSJRD_PS row through plain get/set pairs: ints MID, PID and TN_ID, followed by
 * lower-case members for the trade id, buyer nick, delivery window, out_sid, receiver, status,
 * type, freight payer, seller confirmation, company, created and modified stamps, phone numbers,
 * postcode, info and two spare strings. C# names are case-sensitive, so code must use tid, not
 * TID. The class is not [Serializable].
 */
using System;

namespace Model.TaoBao
{
    /// <summary>
	/// TB_XSJRD_PS实体类
	/// </summary>
    public class TB_XSJRD_PS
    {
	    #region Model
		
		private int _mid;
        private int _pid;
        private int _tn_id;
        /// <summary>
        /// tid is a string, not a number, so long identifiers keep every digit and are compared as
        /// text.
        /// </summary>
        private string _tid;
        private string _buyer_nick;
        /// <summary>
        /// delivery_start and delivery_end are not ordered by the class, so an end before the start
        /// is kept as given. Each reads DateTime.MinValue until set.
        /// </summary>
        private DateTime _delivery_start;
        private DateTime _delivery_end;
        private string _out_sid;
        private string _receiver_name;
        /// <summary>
        /// status and type are free strings. The class defines no allowed values, so an unexpected
        /// text is stored unchanged.
        /// </summary>
        private string _status;
        private string _type;
        /// <summary>
        /// freight_payer and seller_confirm are also free text. A flag-like value here is compared
        /// as a string, so "true" and "True" differ under ordinal comparison.
        /// </summary>
        private string _freight_payer;
        private string _seller_confirm;
        private string _company_name;
        /// <summary>
        /// created and modified are independent. modified is not refreshed when another property
        /// changes, and both read DateTime.MinValue until set.
        /// </summary>
        private DateTime _created;
        private DateTime _modified;
        /// <summary>
        /// telephone, mobile and postcode are strings, so leading zeros are preserved and no format
        /// is checked.
        /// </summary>
        private string _telephone;
        private string _mobile;
        private string _postcode;
        /// <summary>
        /// info holds any text, with no length limit in this class.
        /// </summary>
        private string _info;
        private string _field1;
        private string _field2;

        /// <summary>
        /// Leaves all 22 fields at their type defaults: ints 0, strings null and DateTimes
        /// DateTime.MinValue.
        /// </summary>
        public TB_XSJRD_PS()
        { }
	    /// <summary>
        /// 获取或设置 MID
        /// </summary>
        public int MID
        {
            get { return _mid; }
            set { _mid = value; }
        }
	    /// <summary>
        /// 获取或设置 PID
        /// </summary>
        public int PID
        {
            get { return _pid; }
            set { _pid = value; }
        }

        /// <summary>
        /// 获取或设置 TN_ID
        /// </summary>
        public int TN_ID
        {
            get { return _tn_id; }
            set { _tn_id = value; }
        }

        /// <summary>
        /// 获取或设置 tid
        /// </summary>
        public string tid
        {
            get { return _tid; }
            set { _tid = value; }
        }

        /// <summary>
        /// 获取或设置 buyer_nick
        /// </summary>
        public string buyer_nick
        {
            get { return _buyer_nick; }
            set { _buyer_nick = value; }
        }

        /// <summary>
        /// 获取或设置 delivery_start
        /// </summary>
        public DateTime delivery_start
        {
            get { return _delivery_start; }
            set { _delivery_start = value; }
        }

        /// <summary>
        /// 获取或设置 delivery_end
        /// </summary>
        public DateTime delivery_end
        {
            get { return _delivery_end; }
            set { _delivery_end = value; }
        }

        /// <summary>
        /// 获取或设置 out_sid
        /// </summary>
        public string out_sid
        {
            get { return _out_sid; }
            set { _out_sid = value; }
        }

        /// <summary>
        /// 获取或设置 receiver_name
        /// </summary>
        public string receiver_name
        {
            get { return _receiver_name; }
            set { _receiver_name = value; }
        }

        /// <summary>
        /// 获取或设置 status
        /// </summary>
        public string status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// 获取或设置 type
        /// </summary>
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// 获取或设置 freight_payer
        /// </summary>
        public string freight_payer
        {
            get { return _freight_payer; }
            set { _freight_payer = value; }
        }

        /// <summary>
        /// 获取或设置 seller_confirm
        /// </summary>
        public string seller_confirm
        {
            get { return _seller_confirm; }
            set { _seller_confirm = value; }
        }

        /// <summary>
        /// 获取或设置 company_name
        /// </summary>
        public string company_name
        {
            get { return _company_name; }
            set { _company_name = value; }
        }

        /// <summary>
        /// 获取或设置 created
        /// </summary>
        public DateTime created
        {
            get { return _created; }
            set { _created = value; }
        }

        /// <summary>
        /// 获取或设置 modified
        /// </summary>
        public DateTime modified
        {
            get { return _modified; }
            set { _modified = value; }
        }

        /// <summary>
        /// 获取或设置 telephone
        /// </summary>
        public string telephone
        {
            get { return _telephone; }
            set { _telephone = value; }
        }

        /// <summary>
        /// 获取或设置 mobile
        /// </summary>
        public string mobile
        {
            get { return _mobile; }
            set { _mobile = value; }
        }

        /// <summary>
        /// 获取或设置 postcode
        /// </summary>
        public string postcode
        {
            get { return _postcode; }
            set { _postcode = value; }
        }

        /// <summary>
        /// 获取或设置 info
        /// </summary>
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        /// <summary>
        /// 获取或设置 field1
        /// </summary>
        public string field1
        {
            get { return _field1; }
            set { _field1 = value; }
        }

        /// <summary>
        /// 获取或设置 field2
        /// </summary>
        public string field2
        {
            get { return _field2; }
            set { _field2 = value; }
        }
		#endregion Model

    }
}
