/*
 * Carries one record of eleven values as private fields behind get/set properties that accept any
 * value. The class is serializable, so these private field names make up its serialized form.
 */
using System;

namespace Model
{
	/// <summary>
	/// BALANCEADJUST:实体类
	/// </summary>
	[Serializable]
	public class BALANCEADJUST
	{
		private string _ba_id;
		private string _ba_rid;
		private string _ba_type;
		private string _ba_creater;
		/// <summary>
		/// Both DateTime fields start at DateTime.MinValue, not null, so an unset creation or check
		/// date cannot be told from one set to that minimum.
		/// </summary>
		private DateTime _ba_createdate;
		/// <summary>
		/// A plain int with no range check, holding 0 on a new object until a caller assigns it.
		/// </summary>
		private int _ba_check;
		private string _ba_checker;
		private DateTime _ba_checkdate;
		private string _ba_note;
		private string _ba_field1;
		private string _ba_field2;

		public string BA_ID
		{
			set{ _ba_id=value;}
			get{return _ba_id;}
		}

		public string BA_RID
		{
			set{ _ba_rid=value;}
			get{return _ba_rid;}
		}
		/// <summary>
		/// 单据类型
		/// </summary>
		public string BA_TYPE
		{
			set{ _ba_type=value;}
			get{return _ba_type;}
		}

		public string BA_CREATER
		{
			set{ _ba_creater=value;}
			get{return _ba_creater;}
		}

		public DateTime BA_CREATEDATE
		{
			set{ _ba_createdate=value;}
			get{return _ba_createdate;}
		}

		public int BA_CHECK
		{
			set{ _ba_check=value;}
			get{return _ba_check;}
		}

		public string BA_CHECKER
		{
			set{ _ba_checker=value;}
			get{return _ba_checker;}
		}

		public DateTime BA_CHECKDATE
		{
			set{ _ba_checkdate=value;}
			get{return _ba_checkdate;}
		}

		public string BA_NOTE
		{
			set{ _ba_note=value;}
			get{return _ba_note;}
		}

		public string BA_FIELD1
		{
			set{ _ba_field1=value;}
			get{return _ba_field1;}
		}

		public string BA_FIELD2
		{
			set{ _ba_field2=value;}
			get{return _ba_field2;}
		}
	}
}
