using System;

namespace Model
{
    /// <summary>
    /// 实体类CXFAD7
    /// </summary>
    [Serializable]
    public class CXFAD7
    {
        #region Model
        private string _djbh;
        private DateTime _rq;
        private string _ydjh;
        private string _qddm;
        private string _hdmc;
        private string _hdyx;
        private DateTime _rq_s;
        private DateTime _rq_e;
        private string _sdsd;
        private DateTime _tm_s;
        private DateTime _tm_e;
        private string _rqsd;
        private string _cxxl;
        private string _tj;
        private DateTime _tjrq;
        private string _xc;
        private DateTime _xcrq;
        private string _jz;
        private DateTime _jzrq;
        private string _jzr;
        private string _sp;
        private DateTime _sprq;
        private string _spr;
        private string _run;
        private string _cycle;
        private string _zdr;
        private DateTime _rq_1;
        private DateTime _rq_2;
        private DateTime _rq_3;
        private DateTime _rq_4;
        private string _bz;
        private int _byzd1;
        private int _byzd2;
        private int _byzd3;
        private int _byzd4;
        private decimal _byzd5;
        private decimal _byzd6;
        private int _byzd7;
        private int _byzd8;
        private string _byzd9;
        private decimal _byzd10;
        public string DJBH
        {
            set { _djbh = value; }
            get { return _djbh; }
        }
        public DateTime RQ
        {
            set { _rq = value; }
            get { return _rq; }
        }
        public string YDJH
        {
            set { _ydjh = value; }
            get { return _ydjh; }
        }
        public string QDDM
        {
            set { _qddm = value; }
            get { return _qddm; }
        }
        public string HDMC
        {
            set { _hdmc = value; }
            get { return _hdmc; }
        }
        public string HDYX
        {
            set { _hdyx = value; }
            get { return _hdyx; }
        }
        public DateTime RQ_S
        {
            set { _rq_s = value; }
            get { return _rq_s; }
        }
        public DateTime RQ_E
        {
            set { _rq_e = value; }
            get { return _rq_e; }
        }
        public string SDSD
        {
            set { _sdsd = value; }
            get { return _sdsd; }
        }
        public DateTime TM_S
        {
            set { _tm_s = value; }
            get { return _tm_s; }
        }
        public DateTime TM_E
        {
            set { _tm_e = value; }
            get { return _tm_e; }
        }
        public string RQSD
        {
            set { _rqsd = value; }
            get { return _rqsd; }
        }
        public string CXXL
        {
            set { _cxxl = value; }
            get { return _cxxl; }
        }
        public string TJ
        {
            set { _tj = value; }
            get { return _tj; }
        }
        public DateTime TJRQ
        {
            set { _tjrq = value; }
            get { return _tjrq; }
        }
        public string XC
        {
            set { _xc = value; }
            get { return _xc; }
        }
        public DateTime XCRQ
        {
            set { _xcrq = value; }
            get { return _xcrq; }
        }
        public string JZ
        {
            set { _jz = value; }
            get { return _jz; }
        }
        public DateTime JZRQ
        {
            set { _jzrq = value; }
            get { return _jzrq; }
        }
        public string JZR
        {
            set { _jzr = value; }
            get { return _jzr; }
        }
        public string SP
        {
            set { _sp = value; }
            get { return _sp; }
        }
        public DateTime SPRQ
        {
            set { _sprq = value; }
            get { return _sprq; }
        }
        public string SPR
        {
            set { _spr = value; }
            get { return _spr; }
        }
        public string RUN
        {
            set { _run = value; }
            get { return _run; }
        }
        public string CYCLE
        {
            set { _cycle = value; }
            get { return _cycle; }
        }
        public string ZDR
        {
            set { _zdr = value; }
            get { return _zdr; }
        }
        public DateTime RQ_1
        {
            set { _rq_1 = value; }
            get { return _rq_1; }
        }
        public DateTime RQ_2
        {
            set { _rq_2 = value; }
            get { return _rq_2; }
        }
        public DateTime RQ_3
        {
            set { _rq_3 = value; }
            get { return _rq_3; }
        }
        public DateTime RQ_4
        {
            set { _rq_4 = value; }
            get { return _rq_4; }
        }
        public string BZ
        {
            set { _bz = value; }
            get { return _bz; }
        }
        public int BYZD1
        {
            set { _byzd1 = value; }
            get { return _byzd1; }
        }
        public int BYZD2
        {
            set { _byzd2 = value; }
            get { return _byzd2; }
        }
        public int BYZD3
        {
            set { _byzd3 = value; }
            get { return _byzd3; }
        }
        public int BYZD4
        {
            set { _byzd4 = value; }
            get { return _byzd4; }
        }
        public decimal BYZD5
        {
            set { _byzd5 = value; }
            get { return _byzd5; }
        }
        public decimal BYZD6
        {
            set { _byzd6 = value; }
            get { return _byzd6; }
        }
        public int BYZD7
        {
            set { _byzd7 = value; }
            get { return _byzd7; }
        }
        public int BYZD8
        {
            set { _byzd8 = value; }
            get { return _byzd8; }
        }
        public string BYZD9
        {
            set { _byzd9 = value; }
            get { return _byzd9; }
        }
        public decimal BYZD10
        {
            set { _byzd10 = value; }
            get { return _byzd10; }
        }
        #endregion Model
    }
}
