/*
 * Describes one cash withdrawal method as a property bag in which each public property reads and
 * writes its own private field without checks. The Serializable attribute lets formatter-based
 * serialization copy the private fields, so their names and types are part of what gets written.
 */
using System;
namespace Model
{
	/// <summary>
	/// 实体类CashWithdrawType 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class CashWithdrawType
	{
		public CashWithdrawType()
		{}
		#region Model
		private string _type_id;
		private string _type_name;
		/// <summary>
		/// Both flags are plain ints that start at 0. The class does not limit them to 0 or 1, so
		/// any int is stored and returned as given.
		/// </summary>
		private int _type_disabled;
		private int _type_isbank;
		private string _type_description;
		/// <summary>
		/// The spare slots are split by type: BYZD1 to BYZD4 are ints that start at 0, and BYZD5 to
		/// BYZD7 are strings that start as null.
		/// </summary>
		private int _byzd1;
		private int _byzd2;
		private int _byzd3;
		private int _byzd4;
		private string _byzd5;
		private string _byzd6;
		private string _byzd7;
		/// <summary>
		/// 提现方式ID
		/// </summary>
		public string Type_ID
		{
			set{ _type_id=value;}
			get{return _type_id;}
		}
		/// <summary>
		/// 提现方式名称
		/// </summary>
		public string Type_Name
		{
			set{ _type_name=value;}
			get{return _type_name;}
		}
		/// <summary>
		/// 是否启用
		/// </summary>
		public int Type_Disabled
		{
			set{ _type_disabled=value;}
			get{return _type_disabled;}
		}
		/// <summary>
		/// 是否是银行系统
		/// </summary>
		public int Type_IsBank
		{
			set{ _type_isbank=value;}
			get{return _type_isbank;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Type_Description
		{
			set{ _type_description=value;}
			get{return _type_description;}
		}
		public int BYZD1
		{
			set{ _byzd1=value;}
			get{return _byzd1;}
		}
		public int BYZD2
		{
			set{ _byzd2=value;}
			get{return _byzd2;}
		}
		public int BYZD3
		{
			set{ _byzd3=value;}
			get{return _byzd3;}
		}
		public int BYZD4
		{
			set{ _byzd4=value;}
			get{return _byzd4;}
		}
		public string BYZD5
		{
			set{ _byzd5=value;}
			get{return _byzd5;}
		}
		public string BYZD6
		{
			set{ _byzd6=value;}
			get{return _byzd6;}
		}
		public string BYZD7
		{
			set{ _byzd7=value;}
			get{return _byzd7;}
		}
		#endregion Model

	}
}
