/*
 * Holds one attribute row as plain get/set properties, with an extra name value, SX_MC, kept
 * alongside the mapped fields. The class is Serializable, so binary serialization writes its
 * private fields.
 */
using System;
namespace Model
{
	/// <summary>
	/// AUTOPROP5:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
    [Serializable] 
	public class AUTOPROP5
	{
        public AUTOPROP5()
		{}
		#region Model
		/// <summary>
		/// The constructor assigns nothing, so every string starts null. The setters store whatever
		/// they are given, empty or null, without trimming or checks.
		/// </summary>
		private string _ap5_code;
		private string _ap5_name;
		private string _ap5_note;
		private string _ap5_field1;
		private string _ap5_field2;
		/// <summary>
		/// 附加属性代码
		/// </summary>
		public string AP5_CODE
		{
			set{ _ap5_code=value;}
			get{return _ap5_code;}
		}
		/// <summary>
		/// 附加属性名称
		/// </summary>
		public string AP5_NAME
		{
			set{ _ap5_name=value;}
			get{return _ap5_name;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string AP5_NOTE
		{
			set{ _ap5_note=value;}
			get{return _ap5_note;}
		}
		/// <summary>
		/// 备用字段1
		/// </summary>
		public string AP5_FIELD1
		{
			set{ _ap5_field1=value;}
			get{return _ap5_field1;}
		}
		/// <summary>
		/// 备用字段2
		/// </summary>
		public string AP5_FIELD2
		{
			set{ _ap5_field2=value;}
			get{return _ap5_field2;}
		}
		#endregion Model
        #region 扩展Model
        /// <summary>
        /// Separate from AP5_NAME: neither setter copies its value into the other.
        /// </summary>
        private string _sx_mc;//客户附加属性名称
        public string SX_MC
        {
            set { _sx_mc = value; }
            get { return _sx_mc; }
        }



        #endregion

	}
}
