/*
 * Holds one record of forty-three values behind get/set properties that store each value
 * unchecked. Strings start at null, ints and decimals at 0 and DateTime values at
 * DateTime.MinValue. Every setter writes only its own field, so no rule between the date, decimal
 * and code values is kept here.
 */
using System;

namespace Model
{
    public class V_VIPSET
    {
        private string _dm;
        private string _mc;
        private string _zjf;
        /// <summary>
        /// The code-like strings take any content, and the class does not check that they match
        /// existing records.
        /// </summary>
        private string _gkdm;
        private string _xldm;
        private string _kldm;
        private string _lbdm;
        private string _qddm;
        private string _qydm;
        private string _ckdm;
        private string _bz;
        private string _qybj;
        private string _tybj;
        /// <summary>
        /// The four DateTime fields start at DateTime.MinValue, so an unset date reads the same as
        /// one set to that minimum. Nothing orders QYRQ before TYRQ or JDRQ before XGRQ.
        /// </summary>
        private DateTime _qyrq;
        private DateTime _jdrq;
        private DateTime _xgrq;
        private DateTime _tyrq;
        /// <summary>
        /// decimal keeps exact base-10 values, so adding 0.1 ten times gives exactly 1.0, where
        /// double would not. ZK, XFJE, TZJE and JFJE all start at 0.
        /// </summary>
        private decimal _zk;
        private decimal _xfje;
        /// <summary>
        /// XFSL, QYJF and DQJF are ints, so any sum above int.MaxValue, 2147483647, wraps to a
        /// negative number unless checked arithmetic is on.
        /// </summary>
        private int _xfsl;
        private string _tzbj;
        private decimal _tzje;
        private int _qyjf;
        private decimal _jfje;
        private int _dqjf;
        /// <summary>
        /// The BYZD fields come in type groups: strings 1 to 7, ints 8 to 10, decimals 11 to 13 and
        /// DateTimes 14 and 15. A mapper therefore converts each range with its own type.
        /// </summary>
        private string _byzd1;
        private string _byzd2;
        private string _byzd3;
        private string _byzd4;
        private string _byzd5;
        private string _byzd6;
        private string _byzd7;
        private int _byzd8;
        private int _byzd9;
        private int _byzd10;
        private decimal _byzd11;
        private decimal _byzd12;
        private decimal _byzd13;
        private DateTime _byzd14;
        private DateTime _byzd15;
        /// <summary>
        /// ZK_LIMIT does not cap ZK or ZK2, since each setter stores its value as given. For
        /// example, ZK 5 with ZK_LIMIT 1 is held unchanged.
        /// </summary>
        private decimal _zk2;
        private decimal _zk_limit;
        private string _version;

        /// <summary>
        /// Empty constructor, so every field keeps its type default until set.
        /// </summary>
        public V_VIPSET()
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

        public string ZJF
        {
            get { return _zjf; }
            set { _zjf = value; }
        }

        public string GKDM
        {
            get { return _gkdm; }
            set { _gkdm = value; }
        }

        public string XLDM
        {
            get { return _xldm; }
            set { _xldm = value; }
        }

        public string KLDM
        {
            get { return _kldm; }
            set { _kldm = value; }
        }

        public string LBDM
        {
            get { return _lbdm; }
            set { _lbdm = value; }
        }

        public string QDDM
        {
            get { return _qddm; }
            set { _qddm = value; }
        }

        public string QYDM
        {
            get { return _qydm; }
            set { _qydm = value; }
        }

        public string CKDM
        {
            get { return _ckdm; }
            set { _ckdm = value; }
        }

        public string BZ
        {
            get { return _bz; }
            set { _bz = value; }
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

        public DateTime QYRQ
        {
            get { return _qyrq; }
            set { _qyrq = value; }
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

        public DateTime TYRQ
        {
            get { return _tyrq; }
            set { _tyrq = value; }
        }

        /// <summary>
        /// A decimal keeps its scale, so 0.90 and 0.9 compare equal but print differently through
        /// ToString.
        /// </summary>
        public decimal ZK
        {
            get { return _zk; }
            set { _zk = value; }
        }

        public decimal XFJE
        {
            get { return _xfje; }
            set { _xfje = value; }
        }

        public int XFSL
        {
            get { return _xfsl; }
            set { _xfsl = value; }
        }

        /// <summary>
        /// TZBJ is a string even though the values near it are numeric, so it takes any text.
        /// </summary>
        public string TZBJ
        {
            get { return _tzbj; }
            set { _tzbj = value; }
        }

        public decimal TZJE
        {
            get { return _tzje; }
            set { _tzje = value; }
        }

        public int QYJF
        {
            get { return _qyjf; }
            set { _qyjf = value; }
        }

        public decimal JFJE
        {
            get { return _jfje; }
            set { _jfje = value; }
        }

        public int DQJF
        {
            get { return _dqjf; }
            set { _dqjf = value; }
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

        public string BYZD3
        {
            get { return _byzd3; }
            set { _byzd3 = value; }
        }

        public string BYZD4
        {
            get { return _byzd4; }
            set { _byzd4 = value; }
        }

        public string BYZD5
        {
            get { return _byzd5; }
            set { _byzd5 = value; }
        }

        public string BYZD6
        {
            get { return _byzd6; }
            set { _byzd6 = value; }
        }

        public string BYZD7
        {
            get { return _byzd7; }
            set { _byzd7 = value; }
        }

        public int BYZD8
        {
            get { return _byzd8; }
            set { _byzd8 = value; }
        }

        public int BYZD9
        {
            get { return _byzd9; }
            set { _byzd9 = value; }
        }

        public int BYZD10
        {
            get { return _byzd10; }
            set { _byzd10 = value; }
        }

        public decimal BYZD11
        {
            get { return _byzd11; }
            set { _byzd11 = value; }
        }

        public decimal BYZD12
        {
            get { return _byzd12; }
            set { _byzd12 = value; }
        }

        public decimal BYZD13
        {
            get { return _byzd13; }
            set { _byzd13 = value; }
        }

        /// <summary>
        /// Both DateTime BYZD values are never null and start at DateTime.MinValue.
        /// </summary>
        public DateTime BYZD14
        {
            get { return _byzd14; }
            set { _byzd14 = value; }
        }

        public DateTime BYZD15
        {
            get { return _byzd15; }
            set { _byzd15 = value; }
        }

        public decimal ZK2
        {
            get { return _zk2; }
            set { _zk2 = value; }
        }

        public decimal ZK_LIMIT
        {
            get { return _zk_limit; }
            set { _zk_limit = value; }
        }

        /// <summary>
        /// VERSION is a plain string that the class never compares or updates when other properties
        /// change.
        /// </summary>
        public string VERSION
        {
            get { return _version; }
            set { _version = value; }
        }

    }
}
