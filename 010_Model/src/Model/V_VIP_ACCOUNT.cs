using System;

namespace Model
{
    /// <summary>
    /// 实体类V_VIP_ACCOUNT
    /// </summary>
    [Serializable]
    public class V_VIP_ACCOUNT
    {
        #region Model
        private decimal _dqje_1;
        private string _dm;
        private DateTime _czrq_1;
        private DateTime _xfrq_1;
        private DateTime _czrq_2;
        private DateTime _xfrq_2;
        private string _byzd1;
        private string _byzd2;
        private int _byzd3;
        private string _byzd4;
        private DateTime _byzd5;
        private decimal _qcje_1;
        private decimal _qcflje_1;
        private decimal _czje_1;
        private decimal _czflje_1;
        private decimal _xfje_1;
        private decimal _dqflje_1;
        private decimal _qcje_2;
        private decimal _czje_2;
        private decimal _xfje_2;
        private decimal _dqje_2;
        private decimal _ysje;
        private decimal _je_1;
        private decimal _je_2;
        private decimal _je_3;
        private decimal _je_4;
        private decimal _je_5;
        public decimal DQJE_1
        {
            set { _dqje_1 = value; }
            get { return _dqje_1; }
        }
        public string DM
        {
            set { _dm = value; }
            get { return _dm; }
        }
        public DateTime CZRQ_1
        {
            set { _czrq_1 = value; }
            get { return _czrq_1; }
        }
        public DateTime XFRQ_1
        {
            set { _xfrq_1 = value; }
            get { return _xfrq_1; }
        }
        public DateTime CZRQ_2
        {
            set { _czrq_2 = value; }
            get { return _czrq_2; }
        }
        public DateTime XFRQ_2
        {
            set { _xfrq_2 = value; }
            get { return _xfrq_2; }
        }
        public string BYZD1
        {
            set { _byzd1 = value; }
            get { return _byzd1; }
        }
        public string BYZD2
        {
            set { _byzd2 = value; }
            get { return _byzd2; }
        }
        public int BYZD3
        {
            set { _byzd3 = value; }
            get { return _byzd3; }
        }
        public string BYZD4
        {
            set { _byzd4 = value; }
            get { return _byzd4; }
        }
        public DateTime BYZD5
        {
            set { _byzd5 = value; }
            get { return _byzd5; }
        }
        public decimal QCJE_1
        {
            set { _qcje_1 = value; }
            get { return _qcje_1; }
        }
        public decimal QCFLJE_1
        {
            set { _qcflje_1 = value; }
            get { return _qcflje_1; }
        }
        public decimal CZJE_1
        {
            set { _czje_1 = value; }
            get { return _czje_1; }
        }
        public decimal CZFLJE_1
        {
            set { _czflje_1 = value; }
            get { return _czflje_1; }
        }
        public decimal XFJE_1
        {
            set { _xfje_1 = value; }
            get { return _xfje_1; }
        }
        public decimal DQFLJE_1
        {
            set { _dqflje_1 = value; }
            get { return _dqflje_1; }
        }
        public decimal QCJE_2
        {
            set { _qcje_2 = value; }
            get { return _qcje_2; }
        }
        public decimal CZJE_2
        {
            set { _czje_2 = value; }
            get { return _czje_2; }
        }
        public decimal XFJE_2
        {
            set { _xfje_2 = value; }
            get { return _xfje_2; }
        }
        public decimal DQJE_2
        {
            set { _dqje_2 = value; }
            get { return _dqje_2; }
        }
        public decimal YSJE
        {
            set { _ysje = value; }
            get { return _ysje; }
        }
        public decimal JE_1
        {
            set { _je_1 = value; }
            get { return _je_1; }
        }
        public decimal JE_2
        {
            set { _je_2 = value; }
            get { return _je_2; }
        }
        public decimal JE_3
        {
            set { _je_3 = value; }
            get { return _je_3; }
        }
        public decimal JE_4
        {
            set { _je_4 = value; }
            get { return _je_4; }
        }
        public decimal JE_5
        {
            set { _je_5 = value; }
            get { return _je_5; }
        }
        #endregion Model
    }
}
