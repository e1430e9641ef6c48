namespace Model
{
	/// <summary>
	/// 吐孔类型与属性关系表
	/// </summary>
	public class TYLX_SHUXING
	{
		public TYLX_SHUXING()
		{}
		#region Model
		private int _id;
		/// <summary>
		/// Plain ints where 0 means unset; nothing prevents the same type and attribute pair
		/// appearing twice.
		/// </summary>
		private int _lxid;
		private int _sxid;
		private int _byzd1;
		private string _byzd2;
		/// <summary>
		/// 序号
		/// </summary>
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 类型ID
		/// </summary>
		public int LXID
		{
			set{ _lxid=value;}
			get{return _lxid;}
		}
		/// <summary>
		/// 属性ID
		/// </summary>
		public int SXID
		{
			set{ _sxid=value;}
			get{return _sxid;}
		}
		/// <summary>
		/// 备注1_Int
		/// </summary>
		public int BYZD1
		{
			set{ _byzd1=value;}
			get{return _byzd1;}
		}
		/// <summary>
		/// 备注2-varchar(255)
		/// </summary>
		public string BYZD2
		{
			// The 255-character limit is not enforced here; longer text is held as given.
			set{ _byzd2=value;}
			get{return _byzd2;}
		}
		#endregion Model
	}
}
