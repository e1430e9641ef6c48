using System;

namespace Model
{
    /// <summary>
    /// 实体类V_FJSX5
    /// </summary>
    [Serializable]
    public class V_FJSX5
    {
        #region Model
        private string _dm;
        private string _mc;
        private string _xtmr;
        private string _qybj;
        private string _tybj;
        private string _note;
        private DateTime _jdrq;
        private DateTime _xgrq;
        private string _byzd1;
        private string _byzd2;
        private int _byzd3;
        private string _byzd4;
        private DateTime _byzd5;
        public string DM
        {
            set { _dm = value; }
            get { return _dm; }
        }
        public string MC
        {
            set { _mc = value; }
            get { return _mc; }
        }
        public string XTMR
        {
            set { _xtmr = value; }
            get { return _xtmr; }
        }
        public string QYBJ
        {
            set { _qybj = value; }
            get { return _qybj; }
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
        #endregion Model
    }
}
