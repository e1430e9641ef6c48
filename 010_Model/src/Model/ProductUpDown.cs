namespace Model
{
	/// <summary>
	/// ProductUpDown:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class ProductUpDown
	{
        /// <summary>
        /// A new row has null codes and 0 in both int flags. No setter validates its input.
        /// </summary>
        public ProductUpDown ()
		{}
		#region Model
		private string _spdm;
		private string _gg1dm;
		private string _gg2dm;
		private int _isup;
        private int _isreplenishment;
		private string _byzd1;
		private string _byzd2;
		private string _byzd3;
		private string _byzd4;
		/// <summary>
		/// 商品代码
		/// </summary>
		public string SPDM
		{
			set{ _spdm=value;}
			get{return _spdm;}
		}
		/// <summary>
		/// 规格1代码
		/// </summary>
		public string GG1DM
		{
			set{ _gg1dm=value;}
			get{return _gg1dm;}
		}
		/// <summary>
		/// 规格2代码
		/// </summary>
		public string GG2DM
		{
			set{ _gg2dm=value;}
			get{return _gg2dm;}
		}
		/// <summary>
		/// 是否上架[1是]
		/// </summary>
		public int ISUP
		{
			// Starts at 0, so a fresh row reads as not on the shelf. Only the documented value 1
			// means yes, yet any int is stored.
			set{ _isup=value;}
			get{return _isup;}
		}
        /// <summary>
        /// 是否补货[1是]
        /// </summary>
        public int ISReplenishment
        {
            // Independent of ISUP. Nothing here stops a product being flagged for restocking while
            // it is off the shelf.
            set { _isreplenishment = value; }
            get { return _isreplenishment; }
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
		public string BYZD3
		{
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
		#endregion Model

	}
}
