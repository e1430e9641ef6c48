using System;

namespace Model
{
    /// <summary>
    /// 实体类IMPORTBILL_ALIPAYDETAIL
    /// </summary>
    [Serializable]
    public class IMPORTBILL_ALIPAYDETAIL
    {
        #region Model
        private string _ibad_id;
        private string _ibad_detailcode;
        private int _ibad_do;
        private string _ibad_doresult;
        private string _ibad_outorder;
        private decimal _ibad_am;
        private string _ibad_date;
        private string _ibad_it;
        private string _ibad_cid;
        private string _ibad_customer;
        private decimal _ibad_in;
        private decimal _ibad_out;
        private string _ibad_address;
        private string _ibad_cmdname;
        private string _ibad_type;
        private string _ibad_text;
        public string IBAD_ID
        {
            set { _ibad_id = value; }
            get { return _ibad_id; }
        }
        public string IBAD_DETAILCODE
        {
            set { _ibad_detailcode = value; }
            get { return _ibad_detailcode; }
        }
        public int IBAD_DO
        {
            set { _ibad_do = value; }
            get { return _ibad_do; }
        }
        public string IBAD_DORESULT
        {
            set { _ibad_doresult = value; }
            get { return _ibad_doresult; }
        }
        public string IBAD_OUTORDER
        {
            set { _ibad_outorder = value; }
            get { return _ibad_outorder; }
        }
        public decimal IBAD_AM
        {
            set { _ibad_am = value; }
            get { return _ibad_am; }
        }
        public string IBAD_DATE
        {
            set { _ibad_date = value; }
            get { return _ibad_date; }
        }
        public string IBAD_IT
        {
            set { _ibad_it = value; }
            get { return _ibad_it; }
        }
        public string IBAD_CID
        {
            set { _ibad_cid = value; }
            get { return _ibad_cid; }
        }
        public string IBAD_CUSTOMER
        {
            set { _ibad_customer = value; }
            get { return _ibad_customer; }
        }
        public decimal IBAD_IN
        {
            set { _ibad_in = value; }
            get { return _ibad_in; }
        }
        public decimal IBAD_OUT
        {
            set { _ibad_out = value; }
            get { return _ibad_out; }
        }
        public string IBAD_ADDRESS
        {
            set { _ibad_address = value; }
            get { return _ibad_address; }
        }
        public string IBAD_CMDNAME
        {
            set { _ibad_cmdname = value; }
            get { return _ibad_cmdname; }
        }
        public string IBAD_TYPE
        {
            set { _ibad_type = value; }
            get { return _ibad_type; }
        }
        public string IBAD_TEXT
        {
            set { _ibad_text = value; }
            get { return _ibad_text; }
        }
        #endregion Model
    }
}
