using System;

namespace Model
{
    /// <summary>
    /// 实体类ORDERDETAIL
    /// </summary>
    [Serializable]
    public class ORDERDETAIL
    {
        #region Model
        private decimal _od_qty;
        private decimal _od_aamt;
        private decimal _od_samt;
        private string _od_note;
        private decimal _od_itg;
        private decimal _od_weight;
        private string _od_detailid;
        private string _od_cmdcode;
        private string _od_colorcode;
        private string _od_sizecode;
        private decimal _od_sendqty;
        private decimal _od_sprice;
        private decimal _od_disc;
        private decimal _od_aprice;
        private string _od_field1;
        private string _od_field2;
        private int _od_spprice;
        private int _od_gift;
        private int _od_itgbuy;
        private decimal _od_itgprice;
        private decimal _od_additg;
        private int _od_offer;
        private string _od_offertype;
        private string _od_offerid;
        private string _od_offerno;
        private string _od_id;
        public decimal OD_QTY
        {
            set { _od_qty = value; }
            get { return _od_qty; }
        }
        public decimal OD_AAMT
        {
            set { _od_aamt = value; }
            get { return _od_aamt; }
        }
        public decimal OD_SAMT
        {
            set { _od_samt = value; }
            get { return _od_samt; }
        }
        public string OD_NOTE
        {
            set { _od_note = value; }
            get { return _od_note; }
        }
        public decimal OD_ITG
        {
            set { _od_itg = value; }
            get { return _od_itg; }
        }
        public decimal OD_WEIGHT
        {
            set { _od_weight = value; }
            get { return _od_weight; }
        }
        public string OD_DETAILID
        {
            set { _od_detailid = value; }
            get { return _od_detailid; }
        }
        public string OD_CMDCODE
        {
            set { _od_cmdcode = value; }
            get { return _od_cmdcode; }
        }
        public string OD_COLORCODE
        {
            set { _od_colorcode = value; }
            get { return _od_colorcode; }
        }
        public string OD_SIZECODE
        {
            set { _od_sizecode = value; }
            get { return _od_sizecode; }
        }
        public decimal OD_SENDQTY
        {
            set { _od_sendqty = value; }
            get { return _od_sendqty; }
        }
        public decimal OD_SPRICE
        {
            set { _od_sprice = value; }
            get { return _od_sprice; }
        }
        public decimal OD_DISC
        {
            set { _od_disc = value; }
            get { return _od_disc; }
        }
        public decimal OD_APRICE
        {
            set { _od_aprice = value; }
            get { return _od_aprice; }
        }
        public string OD_FIELD1
        {
            set { _od_field1 = value; }
            get { return _od_field1; }
        }
        public string OD_FIELD2
        {
            set { _od_field2 = value; }
            get { return _od_field2; }
        }
        public int OD_SPPRICE
        {
            set { _od_spprice = value; }
            get { return _od_spprice; }
        }
        public int OD_GIFT
        {
            set { _od_gift = value; }
            get { return _od_gift; }
        }
        public int OD_ITGBUY
        {
            set { _od_itgbuy = value; }
            get { return _od_itgbuy; }
        }
        public decimal OD_ITGPRICE
        {
            set { _od_itgprice = value; }
            get { return _od_itgprice; }
        }
        public decimal OD_ADDITG
        {
            set { _od_additg = value; }
            get { return _od_additg; }
        }
        public int OD_OFFER
        {
            set { _od_offer = value; }
            get { return _od_offer; }
        }
        public string OD_OFFERTYPE
        {
            set { _od_offertype = value; }
            get { return _od_offertype; }
        }
        public string OD_OFFERID
        {
            set { _od_offerid = value; }
            get { return _od_offerid; }
        }
        public string OD_OFFERNO
        {
            set { _od_offerno = value; }
            get { return _od_offerno; }
        }
        public string OD_ID
        {
            set { _od_id = value; }
            get { return _od_id; }
        }
        #endregion Model
    }
}
