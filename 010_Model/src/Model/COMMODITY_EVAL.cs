/*
 * Stores one record of eleven values behind plain get/set properties: an int CE_ID, six strings, a
 * DateTime CE_TIME, a decimal AddJF and two more ints, Show and BYZD1.
 */
using System;
namespace Model
{
	public class COMMODITY_EVAL
	{
		public COMMODITY_EVAL()
		{}
		#region Model
		private int _ce_id;
		private string _ce_code;
		private string _ce_user;
		private string _ce_level;
		/// <summary>
		/// Unset, CE_TIME reads as DateTime.MinValue because DateTime cannot be null.
		/// </summary>
		private DateTime _ce_time;
		private string _ce_eval;
		/// <summary>
		/// AddJF starts at 0 as a decimal, and Show and BYZD1 start at 0 as ints, so a fresh
		/// instance holds values that look the same as a stored zero.
		/// </summary>
		private decimal _addjf;
		private int _show;
		private string _ce_field1;
		private string _ce_field20;
		private int _byzd1;
		public int CE_ID
		{
			set{ _ce_id=value;}
			get{return _ce_id;}
		}
		public string CE_CODE
		{
			set{ _ce_code=value;}
			get{return _ce_code;}
		}
		public string CE_USER
		{
			set{ _ce_user=value;}
			get{return _ce_user;}
		}
		public string CE_LEVEL
		{
			set{ _ce_level=value;}
			get{return _ce_level;}
		}
		public DateTime CE_TIME
		{
			set{ _ce_time=value;}
			get{return _ce_time;}
		}
		public string CE_EVAL
		{
			set{ _ce_eval=value;}
			get{return _ce_eval;}
		}
		public decimal AddJF
		{
			set{ _addjf=value;}
			get{return _addjf;}
		}
		public int Show
		{
			set{ _show=value;}
			get{return _show;}
		}
		public string CE_FIELD1
		{
			set{ _ce_field1=value;}
			get{return _ce_field1;}
		}
		public string CE_FIELD20
		{
			set{ _ce_field20=value;}
			get{return _ce_field20;}
		}
		public int BYZD1
		{
			set{ _byzd1=value;}
			get{return _byzd1;}
		}
		#endregion Model

	}
}
