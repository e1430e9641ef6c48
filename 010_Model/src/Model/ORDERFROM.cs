using System;
namespace Model
{
	/// <summary>
	/// ORDERFROM:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
    [Serializable] 
	public class ORDERFROM
	{
        /// <summary>
        /// All codes and notes start null, and both int flags start at 0.
        /// </summary>
        public ORDERFROM()
		{}
		#region Model
		private string _of_code;
		private string _of_name;
		private string _of_acode;
		private int _of_myshop;
		private int _of_stop;
		private string _of_note;
		private string _of_field1;
		private string _of_field2;
		/// <summary>
        /// 订单来源代码
		/// </summary>
		public string OF_CODE
		{
			set{ _of_code=value;}
			get{return _of_code;}
		}
		/// <summary>
		/// 订单来源名称
		/// </summary>
		public string OF_NAME
		{
			set{ _of_name=value;}
			get{return _of_name;}
		}
		/// <summary>
		/// 助记符
		/// </summary>
		public string OF_ACODE
		{
			set{ _of_acode=value;}
			get{return _of_acode;}
		}
		/// <summary>
		/// 网上商店[1是]
		/// </summary>
		public int OF_MYSHOP
		{
			// Starts at 0, so a new source reads as not an online shop until it is set to 1. Any
			// other int is stored unchanged.
			set{ _of_myshop=value;}
			get{return _of_myshop;}
		}
		/// <summary>
		/// 停用标记
		/// </summary>
		public int OF_STOP
		{
			// Also starts at 0, so a new source is not marked stopped until a value is assigned.
			set{ _of_stop=value;}
			get{return _of_stop;}
		}
		/// <summary>
		/// 适用说明
		/// </summary>
		public string OF_NOTE
		{
			set{ _of_note=value;}
			get{return _of_note;}
		}
		/// <summary>
		/// 备用字段1
		/// </summary>
		public string OF_FIELD1
		{
			set{ _of_field1=value;}
			get{return _of_field1;}
		}
		/// <summary>
		/// 备用字段2
		/// </summary>
		public string OF_FIELD2
		{
			set{ _of_field2=value;}
			get{return _of_field2;}
		}
		#endregion Model

	}
}
