namespace Model
{
    /// <summary>
	/// FJSX6实体类
	/// </summary>
	public class FJSX6
    {
	    #region Model

        /// <summary>
        /// There is no using System here because only keyword types are used. A DateTime field
        /// would need the import.
        /// </summary>
        private string _sxdm;
        private string _sxmc;
        private string _xtmr;
        private string _byzd1;
        private string _byzd2;
        /// <summary>
        /// BYZD3 is an int and BYZD4 a decimal here, while V_DUDS declares BYZD4 as a string.
        /// Copying between them by name needs a conversion.
        /// </summary>
        private int _byzd3;
        private decimal _byzd4;
        /// <summary>
        /// SX_MC has the same name and type as SHUXING.SX_MC and AUTOPROP3.SX_MC, so it copies
        /// across directly. Nothing here keeps the copies in step.
        /// </summary>
        private string _sx_mc;
        public FJSX6()
        { }
	    /// <summary>
        /// 获取或设置 SXDM
        /// </summary>
        public string SXDM
        {
            get { return _sxdm; }
            set { _sxdm = value; }
        }

        /// <summary>
        /// 获取或设置 SXMC
        /// </summary>
        public string SXMC
        {
            get { return _sxmc; }
            set { _sxmc = value; }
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

        /// <summary>
        /// 获取或设置 SX_MC
        /// </summary>
        public string SX_MC
        {
            get { return _sx_mc; }
            set { _sx_mc = value; }
        }
				
		
		#endregion Model

    }
}
