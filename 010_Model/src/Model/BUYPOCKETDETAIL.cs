using System;

namespace Model
{
    /// <summary>
    /// 实体类BUYPOCKETDETAIL
    /// </summary>
    [Serializable]
    public class BUYPOCKETDETAIL
    {
        #region Model
        private string _bpd_usercode;
        private string _bpd_commcode;
        private string _bpd_commcolor;
        private string _bpd_commsize;
        private decimal _bpd_qty;
        private decimal _bpd_sprice;
        private decimal _bpd_disc;
        private decimal _bpd_aprice;
        private decimal _bpd_samt;
        private decimal _bpd_aamt;
        private DateTime _bpd_buydate;
        private string _bpd_note;
        private string _bpd_field1;
        private string _bpd_field2;
        private int _bpd_spprice;
        private int _bpd_itgbuy;
        private decimal _bpd_itgprice;
        private decimal _bpd_itg;
        private decimal _bpd_weight;
        private int _bpd_id;
        private string _bpd_caname;
        private string _bpd_commcolormc;
        private string _bpd_commsizemc;
        private string _yhfs;
        public string BPD_USERCODE
        {
            set { _bpd_usercode = value; }
            get { return _bpd_usercode; }
        }
        public string BPD_COMMCODE
        {
            set { _bpd_commcode = value; }
            get { return _bpd_commcode; }
        }
        public string BPD_COMMCOLOR
        {
            set { _bpd_commcolor = value; }
            get { return _bpd_commcolor; }
        }
        public string BPD_COMMSIZE
        {
            set { _bpd_commsize = value; }
            get { return _bpd_commsize; }
        }
        public decimal BPD_QTY
        {
            set { _bpd_qty = value; }
            get { return _bpd_qty; }
        }
        public decimal BPD_SPRICE
        {
            set { _bpd_sprice = value; }
            get { return _bpd_sprice; }
        }
        public decimal BPD_DISC
        {
            set { _bpd_disc = value; }
            get { return _bpd_disc; }
        }
        public decimal BPD_APRICE
        {
            set { _bpd_aprice = value; }
            get { return _bpd_aprice; }
        }
        public decimal BPD_SAMT
        {
            set { _bpd_samt = value; }
            get { return _bpd_samt; }
        }
        public decimal BPD_AAMT
        {
            set { _bpd_aamt = value; }
            get { return _bpd_aamt; }
        }
        public DateTime BPD_BUYDATE
        {
            set { _bpd_buydate = value; }
            get { return _bpd_buydate; }
        }
        public string BPD_NOTE
        {
            set { _bpd_note = value; }
            get { return _bpd_note; }
        }
        public string BPD_FIELD1
        {
            set { _bpd_field1 = value; }
            get { return _bpd_field1; }
        }
        public string BPD_FIELD2
        {
            set { _bpd_field2 = value; }
            get { return _bpd_field2; }
        }
        public int BPD_SPPRICE
        {
            set { _bpd_spprice = value; }
            get { return _bpd_spprice; }
        }
        public int BPD_ITGBUY
        {
            set { _bpd_itgbuy = value; }
            get { return _bpd_itgbuy; }
        }
        public decimal BPD_ITGPRICE
        {
            set { _bpd_itgprice = value; }
            get { return _bpd_itgprice; }
        }
        public decimal BPD_ITG
        {
            set { _bpd_itg = value; }
            get { return _bpd_itg; }
        }
        public decimal BPD_WEIGHT
        {
            set { _bpd_weight = value; }
            get { return _bpd_weight; }
        }
        public int BPD_ID
        {
            set { _bpd_id = value; }
            get { return _bpd_id; }
        }
        public string BPD_CANAME
        {
            set { _bpd_caname = value; }
            get { return _bpd_caname; }
        }
        public string BPD_COMMCOLORMC
        {
            set { _bpd_commcolormc = value; }
            get { return _bpd_commcolormc; }
        }
        public string BPD_COMMSIZEMC
        {
            set { _bpd_commsizemc = value; }
            get { return _bpd_commsizemc; }
        }
        public string YHFS
        {
            set { _yhfs = value; }
            get { return _yhfs; }
        }
        #endregion Model
    }
}
