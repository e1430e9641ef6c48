/*
 * Holds one TB_KHXX_JD record through plain get/set pairs, each over its own field: ints MID,
 * TN_ID, PID and KH_ID; a name; a join date; TBZH and TBNC texts; PWD; BZ; and DDLY. The class is
 * [Serializable], so binary serialization writes every one of these fields.
 */
using System;

namespace Model.TaoBao
{
    /// <summary>
	/// TB_KHXX_JD实体类
	/// </summary>
	[Serializable]
    public class TB_KHXX_JD
    {
	    #region Model
		
		private int _mid;
        private int _tn_id;
        private int _pid;
        /// <summary>
        /// KH_ID is an int and KH_MC is separate text. Setting one does not update the other.
        /// </summary>
        private int _kh_id;
        private string _kh_mc;
        /// <summary>
        /// JRRQ reads DateTime.MinValue until set; nothing stamps it on creation.
        /// </summary>
        private DateTime _jrrq;
        private string _tbzh;
        private string _tbnc;
        /// <summary>
        /// PWD is stored and returned exactly as assigned; the class applies no transformation to
        /// it.
        /// </summary>
        private string _pwd;
        private string _bz;
        /// <summary>
        /// DDLY is free text with no fixed set of values.
        /// </summary>
        private string _ddly;
        public TB_KHXX_JD()
        { }
	    /// <summary>
        /// 获取或设置 MID
        /// </summary>
        public int MID
        {
            get { return _mid; }
            set { _mid = value; }
        }

        /// <summary>
        /// 获取或设置 TN_ID
        /// </summary>
        public int TN_ID
        {
            get { return _tn_id; }
            set { _tn_id = value; }
        }

        /// <summary>
        /// 获取或设置 PID
        /// </summary>
        public int PID
        {
            get { return _pid; }
            set { _pid = value; }
        }

        /// <summary>
        /// 客户ID
        /// </summary>
        public int KH_ID
        {
            get { return _kh_id; }
            set { _kh_id = value; }
        }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string KH_MC
        {
            get { return _kh_mc; }
            set { _kh_mc = value; }
        }

        /// <summary>
        /// 加入日期
        /// </summary>
        public DateTime JRRQ
        {
            get { return _jrrq; }
            set { _jrrq = value; }
        }

        /// <summary>
        /// 获取或设置 TBZH
        /// </summary>
        public string TBZH
        {
            get { return _tbzh; }
            set { _tbzh = value; }
        }

        /// <summary>
        /// 获取或设置 TBNC
        /// </summary>
        public string TBNC
        {
            get { return _tbnc; }
            set { _tbnc = value; }
        }

        /// <summary>
        /// 获取或设置 PWD
        /// </summary>
        public string PWD
        {
            get { return _pwd; }
            set { _pwd = value; }
        }

        /// <summary>
        /// 获取或设置 BZ
        /// </summary>
        public string BZ
        {
            get { return _bz; }
            set { _bz = value; }
        }

        /// <summary>
        /// 获取或设置 DDLY
        /// </summary>
        public string DDLY
        {
            get { return _ddly; }
            set { _ddly = value; }
        }		
		#endregion Model

    }
}
