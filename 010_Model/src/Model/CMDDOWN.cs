/*
 * Carries one record of ten values, each kept in a private field and exposed by a get/set property
 * that stores the value unchanged; unlike several other types here it has no [Serializable]
 * attribute.
 */
using System;
namespace Model
{
	public class CMDDOWN
	{
		public CMDDOWN()
		{}
		#region Model
		private string _cd_id;
		private string _cd_downtype;
		private string _cd_downer;
		/// <summary>
		/// CD_DOWNDATE and CD_CHECKDATE are non-nullable DateTime, so before they are set they read
		/// as DateTime.MinValue, not null.
		/// </summary>
		private DateTime _cd_downdate;
		private string _cd_note;
		/// <summary>
		/// CD_CHECK is an int with no range check and reads 0 until set.
		/// </summary>
		private int _cd_check;
		private string _cd_checker;
		private DateTime _cd_checkdate;
		private string _cd_field1;
		private string _cd_field2;
		public string CD_ID
		{
			set{ _cd_id=value;}
			get{return _cd_id;}
		}
		public string CD_DOWNTYPE
		{
			set{ _cd_downtype=value;}
			get{return _cd_downtype;}
		}
		public string CD_DOWNER
		{
			set{ _cd_downer=value;}
			get{return _cd_downer;}
		}
		public DateTime CD_DOWNDATE
		{
			set{ _cd_downdate=value;}
			get{return _cd_downdate;}
		}
		public string CD_NOTE
		{
			set{ _cd_note=value;}
			get{return _cd_note;}
		}
		public int CD_CHECK
		{
			set{ _cd_check=value;}
			get{return _cd_check;}
		}
		public string CD_CHECKER
		{
			set{ _cd_checker=value;}
			get{return _cd_checker;}
		}
		public DateTime CD_CHECKDATE
		{
			set{ _cd_checkdate=value;}
			get{return _cd_checkdate;}
		}
		public string CD_FIELD1
		{
			set{ _cd_field1=value;}
			get{return _cd_field1;}
		}
		public string CD_FIELD2
		{
			set{ _cd_field2=value;}
			get{return _cd_field2;}
		}
		#endregion Model

	}
}
