/*
 * Carries one PAYDOCPAYDETAIL line through plain get/set pairs: string ids for the line, pay
 * detail and deal; a pay type; a decimal amount; pay and deal DateTimes; an account; a note; two
 * spare fields; and a code. The class is [Serializable]. It holds no reference to a PAYDOCPAY
 * object, so any link between the two rests on string values alone.
 */
using System;

namespace Model
{
    /// <summary>
	/// PAYDOCPAYDETAIL实体类
	/// </summary>
	[Serializable]
    public class PAYDOCPAYDETAIL
    {
	    #region Model
		
		/// <summary>
		/// PDPD_ID and PDPD_PAYDETAILID are strings with no format check. Values such as "A1" and
		/// "a1" are distinct, and empty text is accepted.
		/// </summary>
		private string _pdpd_id;
        private string _pdpd_paydetailid;
        private string _pdpd_paytype;
        /// <summary>
        /// A decimal with default 0. Negative amounts are kept, and nothing here sums the lines of
        /// one document.
        /// </summary>
        private decimal _pdpd_payamt;
        /// <summary>
        /// PDPD_PAYDATE and PDPD_DEALDATE are non-nullable and read DateTime.MinValue until set, so
        /// an unset deal date cannot be represented as missing.
        /// </summary>
        private DateTime _pdpd_paydate;
        private string _pdpd_dealid;
        private DateTime _pdpd_dealdate;
        /// <summary>
        /// PDPD_ACCOUNT is plain text held exactly as given; nothing masks or formats it.
        /// </summary>
        private string _pdpd_account;
        private string _pdpd_note;
        private string _pdpd_field1;
        private string _pdpd_field2;
        /// <summary>
        /// PDPD_DTCODE, like the spare fields, defaults to null and has no fixed set of values.
        /// </summary>
        private string _pdpd_dtcode;
        public PAYDOCPAYDETAIL()
        { }
	    /// <summary>
        /// 获取或设置 PDPD_ID
        /// </summary>
        public string PDPD_ID
        {
            get { return _pdpd_id; }
            set { _pdpd_id = value; }
        }

        /// <summary>
        /// 获取或设置 PDPD_PAYDETAILID
        /// </summary>
        public string PDPD_PAYDETAILID
        {
            get { return _pdpd_paydetailid; }
            set { _pdpd_paydetailid = value; }
        }

        /// <summary>
        /// 获取或设置 PDPD_PAYTYPE
        /// </summary>
        public string PDPD_PAYTYPE
        {
            get { return _pdpd_paytype; }
            set { _pdpd_paytype = value; }
        }

        /// <summary>
        /// 获取或设置 PDPD_PAYAMT
        /// </summary>
        public decimal PDPD_PAYAMT
        {
            get { return _pdpd_payamt; }
            set { _pdpd_payamt = value; }
        }

        /// <summary>
        /// 获取或设置 PDPD_PAYDATE
        /// </summary>
        public DateTime PDPD_PAYDATE
        {
            get { return _pdpd_paydate; }
            set { _pdpd_paydate = value; }
        }

        /// <summary>
        /// 获取或设置 PDPD_DEALID
        /// </summary>
        public string PDPD_DEALID
        {
            get { return _pdpd_dealid; }
            set { _pdpd_dealid = value; }
        }

        /// <summary>
        /// 获取或设置 PDPD_DEALDATE
        /// </summary>
        public DateTime PDPD_DEALDATE
        {
            get { return _pdpd_dealdate; }
            set { _pdpd_dealdate = value; }
        }

        /// <summary>
        /// 获取或设置 PDPD_ACCOUNT
        /// </summary>
        public string PDPD_ACCOUNT
        {
            get { return _pdpd_account; }
            set { _pdpd_account = value; }
        }

        /// <summary>
        /// 获取或设置 PDPD_NOTE
        /// </summary>
        public string PDPD_NOTE
        {
            get { return _pdpd_note; }
            set { _pdpd_note = value; }
        }

        /// <summary>
        /// 获取或设置 PDPD_FIELD1
        /// </summary>
        public string PDPD_FIELD1
        {
            get { return _pdpd_field1; }
            set { _pdpd_field1 = value; }
        }

        /// <summary>
        /// 获取或设置 PDPD_FIELD2
        /// </summary>
        public string PDPD_FIELD2
        {
            get { return _pdpd_field2; }
            set { _pdpd_field2 = value; }
        }

        /// <summary>
        /// 获取或设置 PDPD_DTCODE
        /// </summary>
        public string PDPD_DTCODE
        {
            get { return _pdpd_dtcode; }
            set { _pdpd_dtcode = value; }
        }		
		#endregion Model

    }
}
