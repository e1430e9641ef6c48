/*
 * Holds one row of three string codes and three int flags, with each property storing and
 * returning its own field without checks. The flags start at 0 and keep any int assigned, not just
 * 0 or 1.
 */
namespace Model
{
     
	/// <summary>
	/// 实体类USER_FUNCOPERATE 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class USER_FUNCOPERATE
	{
		public USER_FUNCOPERATE()
		{}
		#region Model
		/// <summary>
		/// The three codes read null until they are assigned.
		/// </summary>
		private string _ufo_ugcode;
		private string _ufo_funccode;
		private string _ufo_operatecode;
		private int _ufo_havefunc;
		private int _ufo_haveoperate;
		private int _ufo_delete;
		public string UFO_UGCODE
		{
			set{ _ufo_ugcode=value;}
			get{return _ufo_ugcode;}
		}
		public string UFO_FUNCCODE
		{
			set{ _ufo_funccode=value;}
			get{return _ufo_funccode;}
		}
		public string UFO_OPERATECODE
		{
			set{ _ufo_operatecode=value;}
			get{return _ufo_operatecode;}
		}
		public int UFO_HAVEFUNC
		{
			set{ _ufo_havefunc=value;}
			get{return _ufo_havefunc;}
		}
		public int UFO_HAVEOPERATE
		{
			set{ _ufo_haveoperate=value;}
			get{return _ufo_haveoperate;}
		}
		public int UFO_DELETE
		{
			set{ _ufo_delete=value;}
			get{return _ufo_delete;}
		}
		#endregion Model

	}
}
