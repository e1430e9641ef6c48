namespace Model
{
    /// <summary>
	/// PINPAI实体类
	/// </summary>
	public class PINPAI
    {
	    #region Model

        /// <summary>
        /// There is no using System here because only keyword types are used. A DateTime field
        /// would need the import.
        /// </summary>
        private string _ppdm;
        private string _ppmc;
        private string _xtmr;
        private string _byzd1;
        private string _byzd2;
        /// <summary>
        /// XTMR and BYZD1 to BYZD4 match FJSX6 in both name and type, so they copy across without
        /// conversion. BYZD3 and BYZD4 start at 0.
        /// </summary>
        private int _byzd3;
        private decimal _byzd4;

        public PINPAI()
        { }
	    /// <summary>
        /// 获取或设置 PPDM
        /// </summary>
        public string PPDM
        {
            get { return _ppdm; }
            set { _ppdm = value; }
        }

        /// <summary>
        /// 获取或设置 PPMC
        /// </summary>
        public string PPMC
        {
            get { return _ppmc; }
            set { _ppmc = value; }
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
        public decimal BYZD4
        {
            get { return _byzd4; }
            set { _byzd4 = value; }
        }
				
		
		#endregion Model

	}
}
