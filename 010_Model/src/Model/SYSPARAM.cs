/*
 * Holds a string SP_TYPE and twenty numbered slots grouped by type: SP_PARAM1 to SP_PARAM8 are
 * int, SP_PARAM9 to SP_PARAM12 are DateTime, and SP_PARAM13 to SP_PARAM20 are string. Every
 * property stores and returns its field directly, and no member here checks or interprets a slot.
 */
using System;
namespace Model
{
    /// <summary>
    /// Binary serializers that honor [Serializable] copy all twenty-one private fields by name, so
    /// renaming any _sp_param field changes the stored form.
    /// </summary>
    [Serializable]
    public class SYSPARAM
    {
        public  SYSPARAM()
		{}
		#region Model
		private string _sp_type;
		/// <summary>
		/// The int slots start at 0, so an unset SP_PARAM1 looks the same as a stored 0.
		/// </summary>
		private int _sp_param1;
		private int _sp_param2;
		private int _sp_param3;
		private int _sp_param4;
		private int _sp_param5;
		private int _sp_param6;
		private int _sp_param7;
		private int _sp_param8;
		/// <summary>
		/// SP_PARAM9 to SP_PARAM12 start as DateTime.MinValue rather than null.
		/// </summary>
		private DateTime _sp_param9;
		private DateTime _sp_param10;
		private DateTime _sp_param11;
		private DateTime _sp_param12;
		/// <summary>
		/// The string slots SP_PARAM13 to SP_PARAM20 start as null; since a slot's number fixes its
		/// type, moving a value to a slot in another range needs a conversion.
		/// </summary>
		private string _sp_param13;
		private string _sp_param14;
		private string _sp_param15;
		private string _sp_param16;
		private string _sp_param17;
		private string _sp_param18;
		private string _sp_param19;
		private string _sp_param20;
		public string SP_TYPE
		{
			set{ _sp_type=value;}
			get{return _sp_type;}
		}
		public int SP_PARAM1
		{
			set{ _sp_param1=value;}
			get{return _sp_param1;}
		}
		public int SP_PARAM2
		{
			set{ _sp_param2=value;}
			get{return _sp_param2;}
		}
		public int SP_PARAM3
		{
			set{ _sp_param3=value;}
			get{return _sp_param3;}
		}
		public int SP_PARAM4
		{
			set{ _sp_param4=value;}
			get{return _sp_param4;}
		}
		public int SP_PARAM5
		{
			set{ _sp_param5=value;}
			get{return _sp_param5;}
		}
		public int SP_PARAM6
		{
			set{ _sp_param6=value;}
			get{return _sp_param6;}
		}
		public int SP_PARAM7
		{
			set{ _sp_param7=value;}
			get{return _sp_param7;}
		}
		public int SP_PARAM8
		{
			set{ _sp_param8=value;}
			get{return _sp_param8;}
		}
		public DateTime SP_PARAM9
		{
			set{ _sp_param9=value;}
			get{return _sp_param9;}
		}
		public DateTime SP_PARAM10
		{
			set{ _sp_param10=value;}
			get{return _sp_param10;}
		}
		public DateTime SP_PARAM11
		{
			set{ _sp_param11=value;}
			get{return _sp_param11;}
		}
		public DateTime SP_PARAM12
		{
			set{ _sp_param12=value;}
			get{return _sp_param12;}
		}
		public string SP_PARAM13
		{
			set{ _sp_param13=value;}
			get{return _sp_param13;}
		}
		public string SP_PARAM14
		{
			set{ _sp_param14=value;}
			get{return _sp_param14;}
		}
		public string SP_PARAM15
		{
			set{ _sp_param15=value;}
			get{return _sp_param15;}
		}
		public string SP_PARAM16
		{
			set{ _sp_param16=value;}
			get{return _sp_param16;}
		}
		public string SP_PARAM17
		{
			set{ _sp_param17=value;}
			get{return _sp_param17;}
		}
		public string SP_PARAM18
		{
			set{ _sp_param18=value;}
			get{return _sp_param18;}
		}
		public string SP_PARAM19
		{
			set{ _sp_param19=value;}
			get{return _sp_param19;}
		}
		public string SP_PARAM20
		{
			set{ _sp_param20=value;}
			get{return _sp_param20;}
		}
		#endregion Model

    }
}
