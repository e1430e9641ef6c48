using System;
namespace Model
{
	/// <summary>
	/// V_FJSX2:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class V_FJSX2
	{
        /// <summary>
        /// Strings start null, BYZD3 starts at 0, and JDRQ, XGRQ and BYZD5 start at
        /// DateTime.MinValue.
        /// </summary>
        public V_FJSX2()
		{}
		#region Model
		private string _dm;
		private string _mc;
		private string _xtmr;
		private string _qybj;
		private string _tybj;
		private string _note;
		private DateTime _jdrq;
		private DateTime _xgrq;
		private string _byzd1;
		private string _byzd2;
		private int _byzd3;
		private string _byzd4;
		private DateTime _byzd5;
		/// <summary>
		/// 附加属性代码
		/// </summary>
		public string DM
		{
			set{ _dm=value;}
			get{return _dm;}
		}
		/// <summary>
		/// 附加属性名称
		/// </summary>
		public string MC
		{
			set{ _mc=value;}
			get{return _mc;}
		}
		/// <summary>
		/// 系统默认
		/// </summary>
		public string XTMR
		{
			set{ _xtmr=value;}
			get{return _xtmr;}
		}
		/// <summary>
		/// 启用标记
		/// </summary>
		public string QYBJ
		{
			// QYBJ and TYBJ are separate strings, so nothing prevents both being set at once.
			set{ _qybj=value;}
			get{return _qybj;}
		}
		/// <summary>
		/// 停用标记
		/// </summary>
		public string TYBJ
		{
			set{ _tybj=value;}
			get{return _tybj;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string NOTE
		{
			set{ _note=value;}
			get{return _note;}
		}
		/// <summary>
		/// 建档日期
		/// </summary>
		public DateTime JDRQ
		{
			// JDRQ and XGRQ are not ordered against each other. An unset one reads as
			// DateTime.MinValue.
			set{ _jdrq=value;}
			get{return _jdrq;}
		}
		/// <summary>
		/// 修改日期
		/// </summary>
		public DateTime XGRQ
		{
			set{ _xgrq=value;}
			get{return _xgrq;}
		}
		/// <summary>
		/// 备用字段1
		/// </summary>
		public string BYZD1
		{
			set{ _byzd1=value;}
			get{return _byzd1;}
		}
		/// <summary>
		/// 备用字段2
		/// </summary>
		public string BYZD2
		{
			set{ _byzd2=value;}
			get{return _byzd2;}
		}
		/// <summary>
		/// 备用字段3
		/// </summary>
		public int BYZD3
		{
			// Starts at 0, so an unset value cannot be told apart from a stored 0.
			set{ _byzd3=value;}
			get{return _byzd3;}
		}
		/// <summary>
		/// 备用字段4
		/// </summary>
		public string BYZD4
		{
			set{ _byzd4=value;}
			get{return _byzd4;}
		}
		/// <summary>
		/// 备用字段5
		/// </summary>
		public DateTime BYZD5
		{
			set{ _byzd5=value;}
			get{return _byzd5;}
		}
		#endregion Model

	}
}
