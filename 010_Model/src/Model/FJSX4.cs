/*
 * Holds one record of eight values, six strings plus an int BYZD3 and a decimal BYZD4, each in a
 * private field behind a get/set property that stores and returns it with no logic or checks.
 */
namespace Model
{
    public class FJSX4
    {
		public FJSX4()
		{}
        #region Model
        private string _sxdm;
        private string _sxmc;
        private string _xtmr;
        private string _byzd1;
        private string _byzd2;
        /// <summary>
        /// BYZD3 and BYZD4 are value types and read 0 until set, while every string member starts
        /// as null.
        /// </summary>
        private int _byzd3;
        private decimal _byzd4;
        /// <summary>
        /// SX_MC has its own field apart from SXMC, so setting one leaves the other as it was.
        /// </summary>
        private string _sx_mc;
        public string SXDM
        {
            set { _sxdm = value; }
            get { return _sxdm; }
        }
        public string SXMC
        {
            set { _sxmc = value; }
            get { return _sxmc; }
        }
        public string XTMR
        {
            set { _xtmr = value; }
            get { return _xtmr; }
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
        public decimal BYZD4
        {
            set { _byzd4 = value; }
            get { return _byzd4; }
        }
        public string SX_MC
        {
            set { _sx_mc = value; }
            get { return _sx_mc; }
        }
        #endregion Model

    }
}
