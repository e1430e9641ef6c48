/*
 * Stores one record as seven fields behind get/set properties that take any value. The class is
 * serializable, so the private field names shape its serialized form.
 */
using System;

namespace Model
{	
	[Serializable]
	public class BATYPE
	{
		private string _bat_code;
		private string _bat_name;
		/// <summary>
		/// Both ints start at 0, and nothing here limits them to a set of allowed values.
		/// </summary>
		private int _bat_default;
		private int _bat_stop;
		private string _bat_note;
		private string _bat_field1;
		private string _bat_field2;

		public string BAT_CODE
		{
			set{ _bat_code=value;}
			get{return _bat_code;}
		}

		public string BAT_NAME
		{
			set{ _bat_name=value;}
			get{return _bat_name;}
		}

		public int BAT_DEFAULT
		{
			set{ _bat_default=value;}
			get{return _bat_default;}
		}

		public int BAT_STOP
		{
			set{ _bat_stop=value;}
			get{return _bat_stop;}
		}

		public string BAT_NOTE
		{
			set{ _bat_note=value;}
			get{return _bat_note;}
		}

		public string BAT_FIELD1
		{
			set{ _bat_field1=value;}
			get{return _bat_field1;}
		}

		public string BAT_FIELD2
		{
			set{ _bat_field2=value;}
			get{return _bat_field2;}
		}

	}
}
