using System;

namespace Model
{
    /// <summary>
    /// 实体类V_CARSET
    /// </summary>
    [Serializable]
    public class V_CARSET
    {
        #region Model
        private string _dm;
        private decimal _zk;
        private string _mc;
        private string _xl;
        private string _lb;
        private int _qyjf;
        private decimal _jfje;
        private string _tzbj;
        private decimal _tzje;
        private string _tybj;
        private string _note;
        private DateTime _jdrq;
        private DateTime _xgrq;
        private string _byzd1;
        private string _byzd2;
        private int _byzd3;
        private string _byzd4;
        private DateTime _byzd5;
        private decimal _zk2;
        private decimal _zk_limit;
        private string _xekz;
        private string _czpl;
        private decimal _dwczje;
        private string _qlpl;
        private decimal _qyje;
        private string _thyxw;
        private decimal _xezk;
        private string _xzfw;
        private string _qybj;
        public string DM
        {
            set { _dm = value; }
            get { return _dm; }
        }
        public decimal ZK
        {
            set { _zk = value; }
            get { return _zk; }
        }
        public string MC
        {
            set { _mc = value; }
            get { return _mc; }
        }
        public string XL
        {
            set { _xl = value; }
            get { return _xl; }
        }
        public string LB
        {
            set { _lb = value; }
            get { return _lb; }
        }
        public int QYJF
        {
            set { _qyjf = value; }
            get { return _qyjf; }
        }
        public decimal JFJE
        {
            set { _jfje = value; }
            get { return _jfje; }
        }
        public string TZBJ
        {
            set { _tzbj = value; }
            get { return _tzbj; }
        }
        public decimal TZJE
        {
            set { _tzje = value; }
            get { return _tzje; }
        }
        public string TYBJ
        {
            set { _tybj = value; }
            get { return _tybj; }
        }
        public string NOTE
        {
            set { _note = value; }
            get { return _note; }
        }
        public DateTime JDRQ
        {
            set { _jdrq = value; }
            get { return _jdrq; }
        }
        public DateTime XGRQ
        {
            set { _xgrq = value; }
            get { return _xgrq; }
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
        public decimal ZK2
        {
            set { _zk2 = value; }
            get { return _zk2; }
        }
        public decimal ZK_LIMIT
        {
            set { _zk_limit = value; }
            get { return _zk_limit; }
        }
        public string XEKZ
        {
            set { _xekz = value; }
            get { return _xekz; }
        }
        public string CZPL
        {
            set { _czpl = value; }
            get { return _czpl; }
        }
        public decimal DWCZJE
        {
            set { _dwczje = value; }
            get { return _dwczje; }
        }
        public string QLPL
        {
            set { _qlpl = value; }
            get { return _qlpl; }
        }
        public decimal QYJE
        {
            set { _qyje = value; }
            get { return _qyje; }
        }
        public string THYXW
        {
            set { _thyxw = value; }
            get { return _thyxw; }
        }
        public decimal XEZK
        {
            set { _xezk = value; }
            get { return _xezk; }
        }
        public string XZFW
        {
            set { _xzfw = value; }
            get { return _xzfw; }
        }
        public string QYBJ
        {
            set { _qybj = value; }
            get { return _qybj; }
        }
        #endregion Model
    }
}
