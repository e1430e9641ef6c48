using System;

namespace Model
{
    /// <summary>
    /// 实体类PAYDOCDETAIL
    /// </summary>
    [Serializable]
    public class PAYDOCDETAIL
    {
        #region Model
        private string _pdd_doctype;
        private string _pdd_docid;
        private DateTime _pdd_docdate;
        private decimal _pdd_tamt;
        private decimal _pdd_clearedamt;
        private decimal _pdd_amt;
        private decimal _pdd_subamt;
        private string _pdd_id;
        private string _pdd_detailid;
        private string _pdd_note;
        private string _pdd_field1;
        private string _pdd_field2;
        public string PDD_DOCTYPE
        {
            set { _pdd_doctype = value; }
            get { return _pdd_doctype; }
        }
        public string PDD_DOCID
        {
            set { _pdd_docid = value; }
            get { return _pdd_docid; }
        }
        public DateTime PDD_DOCDATE
        {
            set { _pdd_docdate = value; }
            get { return _pdd_docdate; }
        }
        public decimal PDD_TAMT
        {
            set { _pdd_tamt = value; }
            get { return _pdd_tamt; }
        }
        public decimal PDD_CLEAREDAMT
        {
            set { _pdd_clearedamt = value; }
            get { return _pdd_clearedamt; }
        }
        public decimal PDD_AMT
        {
            set { _pdd_amt = value; }
            get { return _pdd_amt; }
        }
        public decimal PDD_SUBAMT
        {
            set { _pdd_subamt = value; }
            get { return _pdd_subamt; }
        }
        public string PDD_ID
        {
            set { _pdd_id = value; }
            get { return _pdd_id; }
        }
        public string PDD_DETAILID
        {
            set { _pdd_detailid = value; }
            get { return _pdd_detailid; }
        }
        public string PDD_NOTE
        {
            set { _pdd_note = value; }
            get { return _pdd_note; }
        }
        public string PDD_FIELD1
        {
            set { _pdd_field1 = value; }
            get { return _pdd_field1; }
        }
        public string PDD_FIELD2
        {
            set { _pdd_field2 = value; }
            get { return _pdd_field2; }
        }
        #endregion Model
    }
}
