using System;

namespace Model
{
    /// <summary>
    /// 实体类CREDITADJUSTDETAIL
    /// </summary>
    [Serializable]
    public class CREDITADJUSTDETAIL
    {
        #region Model
        private string _cad_id;
        private string _cad_detailcode;
        private string _cad_customercode;
        private string _cad_note;
        private string _cad_field1;
        private byte _cad_field2;
        private decimal _cad_amt;
        public string CAD_ID
        {
            set { _cad_id = value; }
            get { return _cad_id; }
        }
        public string CAD_DETAILCODE
        {
            set { _cad_detailcode = value; }
            get { return _cad_detailcode; }
        }
        public string CAD_CUSTOMERCODE
        {
            set { _cad_customercode = value; }
            get { return _cad_customercode; }
        }
        public string CAD_NOTE
        {
            set { _cad_note = value; }
            get { return _cad_note; }
        }
        public string CAD_FIELD1
        {
            set { _cad_field1 = value; }
            get { return _cad_field1; }
        }
        public byte CAD_FIELD2
        {
            set { _cad_field2 = value; }
            get { return _cad_field2; }
        }
        public decimal CAD_AMT
        {
            set { _cad_amt = value; }
            get { return _cad_amt; }
        }
        #endregion Model
    }
}
