using System;

namespace Model
{
    /// <summary>
    /// 实体类RETURNDOCDETAIL
    /// </summary>
    [Serializable]
    public class RETURNDOCDETAIL
    {
        #region Model
        private string _rdd_id;
        private string _rdd_detailid;
        private string _rdd_cmdcode;
        private string _rdd_colorcode;
        private string _rdd_sizecode;
        private string _rdd_note;
        private string _rdd_field1;
        private string _rdd_field2;
        private decimal _rdd_itgprice;
        private decimal _rdd_returnitg;
        private decimal _rdd_weight;
        private decimal _rdd_qty;
        private decimal _rdd_sprice;
        private decimal _rdd_disc;
        private decimal _rdd_aprice;
        private decimal _rdd_samt;
        private decimal _rdd_aamt;
        private int _rdd_spprice;
        private int _rdd_itgbuy;
        public string RDD_ID
        {
            set { _rdd_id = value; }
            get { return _rdd_id; }
        }
        public string RDD_DETAILID
        {
            set { _rdd_detailid = value; }
            get { return _rdd_detailid; }
        }
        public string RDD_CMDCODE
        {
            set { _rdd_cmdcode = value; }
            get { return _rdd_cmdcode; }
        }
        public string RDD_COLORCODE
        {
            set { _rdd_colorcode = value; }
            get { return _rdd_colorcode; }
        }
        public string RDD_SIZECODE
        {
            set { _rdd_sizecode = value; }
            get { return _rdd_sizecode; }
        }
        public string RDD_NOTE
        {
            set { _rdd_note = value; }
            get { return _rdd_note; }
        }
        public string RDD_FIELD1
        {
            set { _rdd_field1 = value; }
            get { return _rdd_field1; }
        }
        public string RDD_FIELD2
        {
            set { _rdd_field2 = value; }
            get { return _rdd_field2; }
        }
        public decimal RDD_ITGPRICE
        {
            set { _rdd_itgprice = value; }
            get { return _rdd_itgprice; }
        }
        public decimal RDD_RETURNITG
        {
            set { _rdd_returnitg = value; }
            get { return _rdd_returnitg; }
        }
        public decimal RDD_WEIGHT
        {
            set { _rdd_weight = value; }
            get { return _rdd_weight; }
        }
        public decimal RDD_QTY
        {
            set { _rdd_qty = value; }
            get { return _rdd_qty; }
        }
        public decimal RDD_SPRICE
        {
            set { _rdd_sprice = value; }
            get { return _rdd_sprice; }
        }
        public decimal RDD_DISC
        {
            set { _rdd_disc = value; }
            get { return _rdd_disc; }
        }
        public decimal RDD_APRICE
        {
            set { _rdd_aprice = value; }
            get { return _rdd_aprice; }
        }
        public decimal RDD_SAMT
        {
            set { _rdd_samt = value; }
            get { return _rdd_samt; }
        }
        public decimal RDD_AAMT
        {
            set { _rdd_aamt = value; }
            get { return _rdd_aamt; }
        }
        public int RDD_SPPRICE
        {
            set { _rdd_spprice = value; }
            get { return _rdd_spprice; }
        }
        public int RDD_ITGBUY
        {
            set { _rdd_itgbuy = value; }
            get { return _rdd_itgbuy; }
        }
        #endregion Model
    }
}
