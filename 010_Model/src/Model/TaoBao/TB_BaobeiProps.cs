/*
 * Holds one row of three int keys, two name and ID string pairs, and two spare strings. Every
 * property stores and returns its own field as given, with no checks.
 */
namespace Model.TaoBao
{
     
	/// <summary>
	/// 实体类TB_BaobeiProps 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TB_BaobeiProps
	{
		public TB_BaobeiProps()
		{}
		#region Model
		private int _mid;
		private int _tn_id;
		private int _pid;
		private string _sxmc;
		/// <summary>
		/// SX_ID and NR_ID are strings, unlike the int keys above, so their values are kept as text
		/// and are never parsed or compared here.
		/// </summary>
		private string _sx_id;
		private string _nrmc;
		private string _nr_id;
		private string _field1;
		private string _field2;
		public int MID
		{
			set{ _mid=value;}
			get{return _mid;}
		}
		/// <summary>
		/// 淘宝IDTN_ID
		/// </summary>
		public int TN_ID
		{
			set{ _tn_id=value;}
			get{return _tn_id;}
		}
		/// <summary>
		/// 产品编号PID
		/// </summary>
		public int PID
		{
			set{ _pid=value;}
			get{return _pid;}
		}
		public string SXMC
		{
			set{ _sxmc=value;}
			get{return _sxmc;}
		}
		public string SX_ID
		{
			set{ _sx_id=value;}
			get{return _sx_id;}
		}
		public string NRMC
		{
			set{ _nrmc=value;}
			get{return _nrmc;}
		}
		public string NR_ID
		{
			set{ _nr_id=value;}
			get{return _nr_id;}
		}
		public string field1
		{
			set{ _field1=value;}
			get{return _field1;}
		}
		public string field2
		{
			set{ _field2=value;}
			get{return _field2;}
		}
		#endregion Model

	}
}
