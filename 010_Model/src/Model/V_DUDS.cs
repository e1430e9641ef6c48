using System;

namespace Model
{
    /// <summary>
	/// V_DUDS实体类
	/// </summary>
	public class V_DUDS
    {
	    #region Model
		
		/// <summary>
		/// The class is not [Serializable]. Strings start null.
		/// </summary>
		private string _dm;
        private string _mc;
        private string _xtmr;
        /// <summary>
        /// QYBJ and TYBJ are string flags that start null. No accepted values are fixed here.
        /// </summary>
        private string _qybj;
        private string _tybj;
        private string _note;
        /// <summary>
        /// JDRQ, XGRQ and BYZD5 are non-nullable and read DateTime.MinValue when unset. XGRQ is not
        /// updated automatically when other properties change.
        /// </summary>
        private DateTime _jdrq;
        private DateTime _xgrq;
        private string _byzd1;
        private string _byzd2;
        /// <summary>
        /// BYZD3 is an int, matching FJSX6 and PINPAI. BYZD4 below is a string where those classes
        /// use a decimal, so copying it by name needs a conversion.
        /// </summary>
        private int _byzd3;
        private string _byzd4;
        private DateTime _byzd5;
        public V_DUDS()
        { }
	    /// <summary>
        /// 获取或设置 DM
        /// </summary>
        public string DM
        {
            get { return _dm; }
            set { _dm = value; }
        }

        /// <summary>
        /// 获取或设置 MC
        /// </summary>
        public string MC
        {
            get { return _mc; }
            set { _mc = value; }
        }

        /// <summary>
        /// 获取或设置 XTMR
        /// </summary>
        public string XTMR
        {
            get { return _xtmr; }
            set { _xtmr = value; }
        }

        /// <summary>
        /// 获取或设置 QYBJ
        /// </summary>
        public string QYBJ
        {
            get { return _qybj; }
            set { _qybj = value; }
        }

        /// <summary>
        /// 获取或设置 TYBJ
        /// </summary>
        public string TYBJ
        {
            get { return _tybj; }
            set { _tybj = value; }
        }

        /// <summary>
        /// 获取或设置 NOTE
        /// </summary>
        public string NOTE
        {
            get { return _note; }
            set { _note = value; }
        }

        /// <summary>
        /// 获取或设置 JDRQ
        /// </summary>
        public DateTime JDRQ
        {
            get { return _jdrq; }
            set { _jdrq = value; }
        }

        /// <summary>
        /// 获取或设置 XGRQ
        /// </summary>
        public DateTime XGRQ
        {
            get { return _xgrq; }
            set { _xgrq = value; }
        }

        /// <summary>
        /// 获取或设置 BYZD1
        /// </summary>
        public string BYZD1
        {
            get { return _byzd1; }
            set { _byzd1 = value; }
        }

        /// <summary>
        /// 获取或设置 BYZD2
        /// </summary>
        public string BYZD2
        {
            get { return _byzd2; }
            set { _byzd2 = value; }
        }

        /// <summary>
        /// 获取或设置 BYZD3
        /// </summary>
        public int BYZD3
        {
            get { return _byzd3; }
            set { _byzd3 = value; }
        }

        /// <summary>
        /// 获取或设置 BYZD4
        /// </summary>
        public string BYZD4
        {
            get { return _byzd4; }
            set { _byzd4 = value; }
        }

        /// <summary>
        /// 获取或设置 BYZD5
        /// </summary>
        public DateTime BYZD5
        {
            get { return _byzd5; }
            set { _byzd5 = value; }
        }
				
		
		#endregion Model

    }
}
