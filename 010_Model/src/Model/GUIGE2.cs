namespace Model
{
	/// <summary>
	/// GUIGE2:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class GUIGE2
	{
        /// <summary>
        /// Codes start null and all numeric fields start at 0. None of the setters checks its
        /// value.
        /// </summary>
        public GUIGE2()
		{}
		#region Model
		private string _ggdm;
		private string _ggmc;
		private int _ggwz1;
		private int _ggwz2;
		private string _byzd1;
		private string _byzd2;
		private int _byzd3;
		private decimal _byzd4;
		/// <summary>
		/// 规格代码
		/// </summary>
		public string GGDM
		{
			set{ _ggdm=value;}
			get{return _ggdm;}
		}
		/// <summary>
		/// 规格名称
		/// </summary>
		public string GGMC
		{
			set{ _ggmc=value;}
			get{return _ggmc;}
		}
		/// <summary>
		/// 规格位置
		/// </summary>
		public int GGWZ1
		{
			// GGWZ1 and GGWZ2 are separate ints that both start at 0. Nothing orders them or keeps
			// them distinct, so equal values are accepted.
			set{ _ggwz1=value;}
			get{return _ggwz1;}
		}
		/// <summary>
		/// 规格位置
		/// </summary>
		public int GGWZ2
		{
			set{ _ggwz2=value;}
			get{return _ggwz2;}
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
			set{ _byzd3=value;}
			get{return _byzd3;}
		}
		/// <summary>
		/// 备用字段4
		/// </summary>
		public decimal BYZD4
		{
			set{ _byzd4=value;}
			get{return _byzd4;}
		}
		#endregion Model

	}
}
