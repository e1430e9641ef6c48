/*
 * Serializable record of seven values kept in private fields, five strings and two ints,
 * DT_DEFAULT and DT_STOP, each stored unchanged by its setter.
 */
using System;

namespace Model
{
    [Serializable]
    public class DEALTYPE
    {
		public DEALTYPE()
		{}
		#region Model
		private string _dt_code;
		private string _dt_name;
		/// <summary>
		/// DT_DEFAULT and DT_STOP are plain ints with no range check, so any int is stored, and
		/// both read 0 until set.
		/// </summary>
		private int _dt_default;
		private int _dt_stop;
		private string _dt_note;
		private string _dt_field1;
		private string _dt_field2;
		public string DT_CODE
		{
			set{ _dt_code=value;}
			get{return _dt_code;}
		}
		public string DT_NAME
		{
			set{ _dt_name=value;}
			get{return _dt_name;}
		}
		public int DT_DEFAULT
		{
			set{ _dt_default=value;}
			get{return _dt_default;}
		}
		public int DT_STOP
		{
			set{ _dt_stop=value;}
			get{return _dt_stop;}
		}
		public string DT_NOTE
		{
			set{ _dt_note=value;}
			get{return _dt_note;}
		}
		public string DT_FIELD1
		{
			set{ _dt_field1=value;}
			get{return _dt_field1;}
		}
		public string DT_FIELD2
		{
			set{ _dt_field2=value;}
			get{return _dt_field2;}
		}
		#endregion Model

    }
}
