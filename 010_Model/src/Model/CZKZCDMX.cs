using System;
namespace Model
{
	/// <summary>
	/// CZKZCDMX
	/// </summary>
	public class CZKZCDMX
	{
		 /// <summary>
		 /// A plain field bag in which no setter checks or converts anything. STATE and TF hold any
		 /// string, including null or empty, and BH, MIBH and MXBH accept zero and negatives.
		 /// </summary>
		 public CZKZCDMX()
		{}
		#region Model
		private string _djbh;
		private int _mibh;
		private int _mxbh;
		private string _czkbh;
		private int _bh;
		private string _state;
		private string _tf;
		private string _qs;
		private string _tfqd;
		private string _qddm;
		private string _ckdm;
		private string _bz;
		private string _byzd1;
		private string _byzd2;
		private string _byzd3;
		/// <summary>
		/// BYZD4 and BYZD5 are value types and default to 0, so a blank value and a real zero look
		/// the same.
		/// </summary>
		private int _byzd4;
		private decimal _byzd5;
		/// <summary>
		/// Unlike the string BYZD fields, this is a DateTime. An unset value reads back as
		/// DateTime.MinValue, not null, and cannot be told apart from an explicit MinValue.
		/// </summary>
		private DateTime _byzd6;
		/// <summary>
		/// DJBH
		/// </summary>
		public string DJBH
		{
			set{ _djbh=value;}
			get{return _djbh;}
		}
		/// <summary>
		/// MIBH
		/// </summary>
		public int MIBH
		{
			set{ _mibh=value;}
			get{return _mibh;}
		}
		/// <summary>
		/// MXBH
		/// </summary>
		public int MXBH
		{
			set{ _mxbh=value;}
			get{return _mxbh;}
		}
		/// <summary>
		/// CZKBH
		/// </summary>
		public string CZKBH
		{
			set{ _czkbh=value;}
			get{return _czkbh;}
		}
		/// <summary>
		/// BH
		/// </summary>
		public int BH
		{
			set{ _bh=value;}
			get{return _bh;}
		}
		/// <summary>
		/// STATE
		/// </summary>
		public string STATE
		{
			set{ _state=value;}
			get{return _state;}
		}
		/// <summary>
		/// TF
		/// </summary>
		public string TF
		{
			set{ _tf=value;}
			get{return _tf;}
		}
		/// <summary>
		/// QS
		/// </summary>
		public string QS
		{
			set{ _qs=value;}
			get{return _qs;}
		}
		/// <summary>
		/// TFQD
		/// </summary>
		public string TFQD
		{
			set{ _tfqd=value;}
			get{return _tfqd;}
		}
		/// <summary>
		/// QDDM
		/// </summary>
		public string QDDM
		{
			set{ _qddm=value;}
			get{return _qddm;}
		}
		/// <summary>
		/// CKDM
		/// </summary>
		public string CKDM
		{
			set{ _ckdm=value;}
			get{return _ckdm;}
		}
		/// <summary>
		/// BZ
		/// </summary>
		public string BZ
		{
			set{ _bz=value;}
			get{return _bz;}
		}
		/// <summary>
		/// BYZD1
		/// </summary>
		public string BYZD1
		{
			set{ _byzd1=value;}
			get{return _byzd1;}
		}
		/// <summary>
		/// BYZD2
		/// </summary>
		public string BYZD2
		{
			set{ _byzd2=value;}
			get{return _byzd2;}
		}
		/// <summary>
		/// BYZD3
		/// </summary>
		public string BYZD3
		{
			set{ _byzd3=value;}
			get{return _byzd3;}
		}
		/// <summary>
		/// BYZD4
		/// </summary>
		public int BYZD4
		{
			set{ _byzd4=value;}
			get{return _byzd4;}
		}
		/// <summary>
		/// BYZD5
		/// </summary>
		public decimal BYZD5
		{
			set{ _byzd5=value;}
			get{return _byzd5;}
		}
		/// <summary>
		/// BYZD6
		/// </summary>
		public DateTime BYZD6
		{
			set{ _byzd6=value;}
			get{return _byzd6;}
		}
		#endregion Model

	}
}
