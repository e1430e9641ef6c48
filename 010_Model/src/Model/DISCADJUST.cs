/*
 * Carries one record of ten values behind get/set properties: five strings for id, type, creator,
 * note and checker plus two more strings, an int DA_CHECK and two DateTime stamps; the setters
 * store what they are given, with no checks of their own.
 */
using System;
namespace Model
{
	public class DISCADJUST
	{
		public DISCADJUST()
		{}
		#region Model
		private string _da_id;
		private string _da_type;
		private string _da_creater;
		/// <summary>
		/// DA_CREATEDATE and DA_CHECKDATE are non-nullable DateTime, reading DateTime.MinValue
		/// until assigned.
		/// </summary>
		private DateTime _da_createdate;
		private string _da_note;
		/// <summary>
		/// DA_CHECK is an int with no range limit and starts at 0.
		/// </summary>
		private int _da_check;
		private string _da_checker;
		private DateTime _da_checkdate;
		private string _da_field1;
		private string _da_field2;
		public string DA_ID
		{
			set{ _da_id=value;}
			get{return _da_id;}
		}
		public string DA_TYPE
		{
			set{ _da_type=value;}
			get{return _da_type;}
		}
		public string DA_CREATER
		{
			set{ _da_creater=value;}
			get{return _da_creater;}
		}
		public DateTime DA_CREATEDATE
		{
			set{ _da_createdate=value;}
			get{return _da_createdate;}
		}
		public string DA_NOTE
		{
			set{ _da_note=value;}
			get{return _da_note;}
		}
		public int DA_CHECK
		{
			set{ _da_check=value;}
			get{return _da_check;}
		}
		public string DA_CHECKER
		{
			set{ _da_checker=value;}
			get{return _da_checker;}
		}
		public DateTime DA_CHECKDATE
		{
			set{ _da_checkdate=value;}
			get{return _da_checkdate;}
		}
		public string DA_FIELD1
		{
			set{ _da_field1=value;}
			get{return _da_field1;}
		}
		public string DA_FIELD2
		{
			set{ _da_field2=value;}
			get{return _da_field2;}
		}
		#endregion Model

	}
}
