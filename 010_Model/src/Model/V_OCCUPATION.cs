/*
 * Holds one record of thirteen values with the same property names and types as V_KNOWS: six
 * strings DM through NOTE, DateTime JDRQ and XGRQ, then BYZD1, BYZD2 and BYZD4 as strings, BYZD3
 * as int and BYZD5 as DateTime. No base type joins the two, so code that fills both must set each
 * property separately.
 */
using System;

namespace Model
{
    public class V_OCCUPATION
    {
        private string _dm;
        private string _mc;
        private string _xtmr;
        private string _qybj;
        /// <summary>
        /// QYBJ and TYBJ hold strings, and their setters store any text, empty or null included.
        /// </summary>
        private string _tybj;
        private string _note;
        /// <summary>
        /// DateTime is a value type, so JDRQ, XGRQ and BYZD5 start as DateTime.MinValue; BYZD3
        /// starts at 0 and every string member at null.
        /// </summary>
        private DateTime _jdrq;
        private DateTime _xgrq;
        private string _byzd1;
        private string _byzd2;
        private int _byzd3;
        private string _byzd4;
        private DateTime _byzd5;

        public V_OCCUPATION()
        {
        }
        public string DM
        {
            get { return _dm; }
            set { _dm = value; }
        }
        public string MC
        {
            get { return _mc; }
            set { _mc = value; }
        }
        public string XTMR
        {
            get { return _xtmr; }
            set { _xtmr = value; }
        }
        public string QYBJ
        {
            get { return _qybj; }
            set { _qybj = value; }
        }
        public string TYBJ
        {
            get { return _tybj; }
            set { _tybj = value; }
        }
        public string NOTE
        {
            get { return _note; }
            set { _note = value; }
        }
        public DateTime JDRQ
        {
            get { return _jdrq; }
            set { _jdrq = value; }
        }
        public DateTime XGRQ
        {
            get { return _xgrq; }
            set { _xgrq = value; }
        }
        public string BYZD1
        {
            get { return _byzd1; }
            set { _byzd1 = value; }
        }
        public string BYZD2
        {
            get { return _byzd2; }
            set { _byzd2 = value; }
        }
        public int BYZD3
        {
            get { return _byzd3; }
            set { _byzd3 = value; }
        }
        public string BYZD4
        {
            get { return _byzd4; }
            set { _byzd4 = value; }
        }
        public DateTime BYZD5
        {
            get { return _byzd5; }
            set { _byzd5 = value; }
        }
    }
}
