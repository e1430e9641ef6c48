/*
 * Holds one record with an int id, a DateTime, three string codes, a note and two spare strings.
 * Each is exposed through a plain get/set property with no logic.
 */
using System;
using System.Data.SqlClient;
using Model;
namespace Model
{
	/// <summary>
	/// Model:SYSLOG
	/// </summary>
	public class SYSLOG
	{
		#region Model
		/// <summary>
		/// An int that reads 0 until assigned; the class never generates ids itself.
		/// </summary>
		private int _sl_id;
		/// <summary>
		/// Not nullable, so an unset time reads DateTime.MinValue. The class does not fill in the
		/// current time.
		/// </summary>
		private DateTime _sl_time;
		private string _sl_usercode;
		private string _sl_funccode;
		private string _sl_opcode;
		private string _sl_note;
		private string _sl_field1;
		private string _sl_field2;
		public SYSLOG()
		{}
		public int SL_ID
		{
			set{ _sl_id=value;}
			get{return _sl_id;}
		}
		public DateTime SL_TIME
		{
			set{ _sl_time=value;}
			get{return _sl_time;}
		}
		public string SL_USERCODE
		{
			set{ _sl_usercode=value;}
			get{return _sl_usercode;}
		}
		public string SL_FUNCCODE
		{
			set{ _sl_funccode=value;}
			get{return _sl_funccode;}
		}
		public string SL_OPCODE
		{
			set{ _sl_opcode=value;}
			get{return _sl_opcode;}
		}
		public string SL_NOTE
		{
			set{ _sl_note=value;}
			get{return _sl_note;}
		}
		public string SL_FIELD1
		{
			set{ _sl_field1=value;}
			get{return _sl_field1;}
		}
		public string SL_FIELD2
		{
			set{ _sl_field2=value;}
			get{return _sl_field2;}
		}
		#endregion Model

	}
}
