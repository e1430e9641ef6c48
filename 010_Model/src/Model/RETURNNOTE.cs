/*
 * Holds one record of eight values: an int RN_NO, a DateTime RN_TIME and six strings, each in a
 * private field that its property sets and returns unchanged.
 */
using System;

namespace Model
{
    public class RETURNNOTE
    {
		public RETURNNOTE()
		{}
		#region Model
		/// <summary>
		/// RN_NO reads 0 and RN_TIME reads DateTime.MinValue until set; the six strings start null.
		/// </summary>
		private int _rn_no;
		private string _rn_returnid;
		private string _rn_usercode;
		private DateTime _rn_time;
		private string _rn_notetype;
		private string _rn_note;
		private string _rn_field1;
		private string _rn_field2;
		public int RN_NO
		{
			set{ _rn_no=value;}
			get{return _rn_no;}
		}
		public string RN_RETURNID
		{
			set{ _rn_returnid=value;}
			get{return _rn_returnid;}
		}
		public string RN_USERCODE
		{
			set{ _rn_usercode=value;}
			get{return _rn_usercode;}
		}
		public DateTime RN_TIME
		{
			set{ _rn_time=value;}
			get{return _rn_time;}
		}
		public string RN_NOTETYPE
		{
			set{ _rn_notetype=value;}
			get{return _rn_notetype;}
		}
		public string RN_NOTE
		{
			set{ _rn_note=value;}
			get{return _rn_note;}
		}
		public string RN_FIELD1
		{
			set{ _rn_field1=value;}
			get{return _rn_field1;}
		}
		public string RN_FIELD2
		{
			set{ _rn_field2=value;}
			get{return _rn_field2;}
		}
		#endregion Model

    }
}
