namespace Model
{
	/// <summary>
	/// GROUP2:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class GROUP2
	{
        /// <summary>
        /// Codes start null, BYZD3 starts at 0 and BYZD4 at 0m. An unset spare number cannot be
        /// told apart from a stored zero.
        /// </summary>
        public GROUP2()
		{}
		#region Model
		private string _gpdm;
		private string _gpmc;
		private string _byzd1;
		private string _byzd2;
		private int _byzd3;
		private decimal _byzd4;
		/// <summary>
		/// 组别代码
		/// </summary>
		public string GPDM
		{
			set{ _gpdm=value;}
			get{return _gpdm;}
		}
		/// <summary>
		/// 组别名称
		/// </summary>
		public string GPMC
		{
			set{ _gpmc=value;}
			get{return _gpmc;}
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
