using System;

namespace Model
{
    /// <summary>
    /// 实体类SENDDOCDETAIL
    /// </summary>
    [Serializable]
    public class SENDDOCDETAIL
    {
        #region Model
        private string _sdd_orderid;
        private string _sdd_cmdcode;
        private string _sdd_colorcode;
        private string _sdd_sizecode;
        private decimal _sdd_qty;
        private string _sdd_id;
        private string _sdd_detailid;
        private string _sdd_note;
        private string _sdd_field1;
        private string _sdd_field2;
        private byte _sdd_orderdetailid;
        private decimal _sdd_itgprice;
        private decimal _sdd_itg;
        private decimal _sdd_additg;
        private decimal _sdd_weight;
        private string _sdd_offertype;
        private string _sdd_offerid;
        private string _sdd_offerno;
        private decimal _sdd_sprice;
        private decimal _sdd_disc;
        private decimal _sdd_aprice;
        private decimal _sdd_samt;
        private decimal _sdd_aamt;
        private int _sdd_spprice;
        private int _sdd_gift;
        private int _sdd_itgbuy;
        private int _sdd_offer;
        public string SDD_ORDERID
        {
            set { _sdd_orderid = value; }
            get { return _sdd_orderid; }
        }
        public string SDD_CMDCODE
        {
            set { _sdd_cmdcode = value; }
            get { return _sdd_cmdcode; }
        }
        public string SDD_COLORCODE
        {
            set { _sdd_colorcode = value; }
            get { return _sdd_colorcode; }
        }
        public string SDD_SIZECODE
        {
            set { _sdd_sizecode = value; }
            get { return _sdd_sizecode; }
        }
        public decimal SDD_QTY
        {
            set { _sdd_qty = value; }
            get { return _sdd_qty; }
        }
        public string SDD_ID
        {
            set { _sdd_id = value; }
            get { return _sdd_id; }
        }
        public string SDD_DETAILID
        {
            set { _sdd_detailid = value; }
            get { return _sdd_detailid; }
        }
        public string SDD_NOTE
        {
            set { _sdd_note = value; }
            get { return _sdd_note; }
        }
        public string SDD_FIELD1
        {
            set { _sdd_field1 = value; }
            get { return _sdd_field1; }
        }
        public string SDD_FIELD2
        {
            set { _sdd_field2 = value; }
            get { return _sdd_field2; }
        }
        public byte SDD_ORDERDETAILID
        {
            set { _sdd_orderdetailid = value; }
            get { return _sdd_orderdetailid; }
        }
        public decimal SDD_ITGPRICE
        {
            set { _sdd_itgprice = value; }
            get { return _sdd_itgprice; }
        }
        public decimal SDD_ITG
        {
            set { _sdd_itg = value; }
            get { return _sdd_itg; }
        }
        public decimal SDD_ADDITG
        {
            set { _sdd_additg = value; }
            get { return _sdd_additg; }
        }
        public decimal SDD_WEIGHT
        {
            set { _sdd_weight = value; }
            get { return _sdd_weight; }
        }
        public string SDD_OFFERTYPE
        {
            set { _sdd_offertype = value; }
            get { return _sdd_offertype; }
        }
        public string SDD_OFFERID
        {
            set { _sdd_offerid = value; }
            get { return _sdd_offerid; }
        }
        public string SDD_OFFERNO
        {
            set { _sdd_offerno = value; }
            get { return _sdd_offerno; }
        }
        public decimal SDD_SPRICE
        {
            set { _sdd_sprice = value; }
            get { return _sdd_sprice; }
        }
        public decimal SDD_DISC
        {
            set { _sdd_disc = value; }
            get { return _sdd_disc; }
        }
        public decimal SDD_APRICE
        {
            set { _sdd_aprice = value; }
            get { return _sdd_aprice; }
        }
        public decimal SDD_SAMT
        {
            set { _sdd_samt = value; }
            get { return _sdd_samt; }
        }
        public decimal SDD_AAMT
        {
            set { _sdd_aamt = value; }
            get { return _sdd_aamt; }
        }
        public int SDD_SPPRICE
        {
            set { _sdd_spprice = value; }
            get { return _sdd_spprice; }
        }
        public int SDD_GIFT
        {
            set { _sdd_gift = value; }
            get { return _sdd_gift; }
        }
        public int SDD_ITGBUY
        {
            set { _sdd_itgbuy = value; }
            get { return _sdd_itgbuy; }
        }
        public int SDD_OFFER
        {
            set { _sdd_offer = value; }
            get { return _sdd_offer; }
        }
        #endregion Model
    }
}
