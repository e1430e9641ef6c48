/*
 * Carries nine mutable values: five strings and four spare fields of string, string, int and
 * decimal type. Each property passes straight through to its private field, so the strings default
 * to null and BYZD3 and BYZD4 default to 0.
 */
using System.Data.SqlClient;
using Model;
namespace Model
{
	/// <summary>
	/// Model:POSJS
	/// </summary>
	public class POSJS
	{
		#region Model
		private string _jsdm;
		private string _jsmc;
		private string _xzdm;
		private string _jszl;
		private string _xtmr;
        private string _byzd1;
        private string _byzd2;
        private int _byzd3;
        private decimal _byzd4;
		public POSJS()
		{}
		public string JSDM
		{
			set{ _jsdm=value;}
			get{return _jsdm;}
		}
		public string JSMC
		{
			set{ _jsmc=value;}
			get{return _jsmc;}
		}
		public string XZDM
		{
			set{ _xzdm=value;}
			get{return _xzdm;}
		}
		public string JSZL
		{
			set{ _jszl=value;}
			get{return _jszl;}
		}
		public string XTMR
		{
			set{ _xtmr=value;}
			get{return _xtmr;}
		}
        /// <summary>
        /// These properties list get before set, unlike the rest of the class. The order has no
        /// effect on behaviour.
        /// </summary>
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
        public decimal BYZD4
        {
            get { return _byzd4; }
            set { _byzd4 = value; }
        }
		#endregion Model

	}
}
