using System;

namespace Model
{
    /// <summary>
    /// 实体类PAYDETAIL
    /// </summary>
    [Serializable]
    public class PAYDETAIL
    {
        #region Model
        private decimal _pd_hramt;
        private decimal _pd_payamt;
        private string _pd_id;
        private string _pd_paytype;
        private DateTime _pd_paydate;
        private string _pd_dealid;
        private DateTime _pd_dealdate;
        private string _pd_account;
        private string _pd_dtcode;
        private string _pd_detailid;
        private int _pd_check;
        private string _pd_checker;
        private DateTime _pd_checkdate;
        private int _pd_get;
        private decimal _pd_getamt;
        private DateTime _pd_getdate;
        private string _pd_note;
        private string _pd_field1;
        private string _pd_field2;
        public decimal PD_HRAMT
        {
            set { _pd_hramt = value; }
            get { return _pd_hramt; }
        }
        public decimal PD_PAYAMT
        {
            set { _pd_payamt = value; }
            get { return _pd_payamt; }
        }
        public string PD_ID
        {
            set { _pd_id = value; }
            get { return _pd_id; }
        }
        public string PD_PAYTYPE
        {
            set { _pd_paytype = value; }
            get { return _pd_paytype; }
        }
        public DateTime PD_PAYDATE
        {
            set { _pd_paydate = value; }
            get { return _pd_paydate; }
        }
        public string PD_DEALID
        {
            set { _pd_dealid = value; }
            get { return _pd_dealid; }
        }
        public DateTime PD_DEALDATE
        {
            set { _pd_dealdate = value; }
            get { return _pd_dealdate; }
        }
        public string PD_ACCOUNT
        {
            set { _pd_account = value; }
            get { return _pd_account; }
        }
        public string PD_DTCODE
        {
            set { _pd_dtcode = value; }
            get { return _pd_dtcode; }
        }
        public string PD_DETAILID
        {
            set { _pd_detailid = value; }
            get { return _pd_detailid; }
        }
        public int PD_CHECK
        {
            set { _pd_check = value; }
            get { return _pd_check; }
        }
        public string PD_CHECKER
        {
            set { _pd_checker = value; }
            get { return _pd_checker; }
        }
        public DateTime PD_CHECKDATE
        {
            set { _pd_checkdate = value; }
            get { return _pd_checkdate; }
        }
        public int PD_GET
        {
            set { _pd_get = value; }
            get { return _pd_get; }
        }
        public decimal PD_GETAMT
        {
            set { _pd_getamt = value; }
            get { return _pd_getamt; }
        }
        public DateTime PD_GETDATE
        {
            set { _pd_getdate = value; }
            get { return _pd_getdate; }
        }
        public string PD_NOTE
        {
            set { _pd_note = value; }
            get { return _pd_note; }
        }
        public string PD_FIELD1
        {
            set { _pd_field1 = value; }
            get { return _pd_field1; }
        }
        public string PD_FIELD2
        {
            set { _pd_field2 = value; }
            get { return _pd_field2; }
        }
        #endregion Model
    }
}
