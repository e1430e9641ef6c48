/*
 * Holds one record of thirteen values behind get/set properties with no checks. Strings start at
 * null, BYZD3 at 0 and the DateTime values at DateTime.MinValue. V_EDUCATION, V_FJSX3 and V_FJSX4
 * share this layout but not a base type, so a change here does not reach them.
 */
using System;

namespace Model
{
    /// 说明：职务
    public class V_WORTH
    {
        private string _dm;
        private string _mc;
        private string _xtmr;
        /// <summary>
        /// QYBJ, TYBJ and XTMR are strings rather than bools, so any text is stored, including both
        /// QYBJ and TYBJ set together.
        /// </summary>
        private string _qybj;
        private string _tybj;
        private string _note;
        /// <summary>
        /// JDRQ and XGRQ cannot be null. Unset, they read as DateTime.MinValue, a value SQL
        /// Server's datetime type rejects.
        /// </summary>
        private DateTime _jdrq;
        private DateTime _xgrq;
        private string _byzd1;
        private string _byzd2;
        /// <summary>
        /// BYZD3 is the only int and BYZD5 the only DateTime among the BYZD fields, so each needs
        /// its own conversion when mapped.
        /// </summary>
        private int _byzd3;
        private string _byzd4;
        private DateTime _byzd5;

        /// 说明：构造函数
        public V_WORTH()
        {
        }

        /// 说明：代码
        public string DM
        {
            get { return _dm; }
            set { _dm = value; }
        }

        /// 说明：名称
        public string MC
        {
            get { return _mc; }
            set { _mc = value; }
        }

        /// 说明：系统默认
        public string XTMR
        {
            get { return _xtmr; }
            set { _xtmr = value; }
        }

        /// 说明：启用
        public string QYBJ
        {
            get { return _qybj; }
            set { _qybj = value; }
        }

        /// 说明：停用
        public string TYBJ
        {
            get { return _tybj; }
            set { _tybj = value; }
        }

        /// 说明：备注
        public string NOTE
        {
            get { return _note; }
            set { _note = value; }
        }

        /// 说明：建档日期
        public DateTime JDRQ
        {
            get { return _jdrq; }
            set { _jdrq = value; }
        }

        /// 说明：修改日期
        public DateTime XGRQ
        {
            get { return _xgrq; }
            set { _xgrq = value; }
        }

        /// 说明：保留字段一
        public string BYZD1
        {
            get { return _byzd1; }
            set { _byzd1 = value; }
        }

        /// 说明：保留字段二
        public string BYZD2
        {
            get { return _byzd2; }
            set { _byzd2 = value; }
        }

        /// 说明：保留字段三
        public int BYZD3
        {
            get { return _byzd3; }
            set { _byzd3 = value; }
        }

        /// 说明：保留字段四
        public string BYZD4
        {
            get { return _byzd4; }
            set { _byzd4 = value; }
        }

        /// 说明：保留字段五
        public DateTime BYZD5
        {
            get { return _byzd5; }
            set { _byzd5 = value; }
        }

    }
}
