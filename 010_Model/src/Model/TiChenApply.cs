/*
 * Stores one application record as plain properties. These are an ID, a month, three amounts, a
 * code, a date, a validation flag with its person and date, a delete flag with its person and
 * date, a note, and four spare fields. No member computes or checks another.
 */
using System;
namespace Model
{
	/// <summary>
	/// TiChenApply:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TiChenApply
	{
        public TiChenApply()
		{}
		#region Model
		private int _app_id;
		/// <summary>
		/// App_Month is a full DateTime. Nothing truncates it to the first of a month, so two
		/// values in the same month can differ by day or time.
		/// </summary>
		private DateTime _app_month;
		/// <summary>
		/// The three amounts are independent. Setting App_Amt to 1000 and App_Tax to 100 leaves
		/// App_FactAmt at 0 until it is assigned.
		/// </summary>
		private decimal _app_amt;
		private decimal _app_tax;
		private decimal _app_factamt;
		private string _app_code;
		private DateTime _app_date;
		/// <summary>
		/// App_Valid and App_IsDel are ints with no range check. Their person and date fields are
		/// separate and must be set by the caller.
		/// </summary>
		private int _app_valid;
		private string _app_validman;
		private DateTime _app_validdate;
		private int _app_isdel;
		private string _app_delman;
		private DateTime _app_deldate;
		private string _app_note;
		private string _byzd1;
		private string _byzd2;
		private decimal _byzd3;
		private decimal _byzd4;
		public int App_ID
		{
			set{ _app_id=value;}
			get{return _app_id;}
		}
		public DateTime App_Month
		{
			set{ _app_month=value;}
			get{return _app_month;}
		}
		public decimal App_Amt
		{
			set{ _app_amt=value;}
			get{return _app_amt;}
		}
		public decimal App_Tax
		{
			set{ _app_tax=value;}
			get{return _app_tax;}
		}
		public decimal App_FactAmt
		{
			set{ _app_factamt=value;}
			get{return _app_factamt;}
		}
		public string App_Code
		{
			set{ _app_code=value;}
			get{return _app_code;}
		}
		public DateTime App_Date
		{
			set{ _app_date=value;}
			get{return _app_date;}
		}
		public int App_Valid
		{
			set{ _app_valid=value;}
			get{return _app_valid;}
		}
		public string App_ValidMan
		{
			set{ _app_validman=value;}
			get{return _app_validman;}
		}
		public DateTime App_ValidDate
		{
			set{ _app_validdate=value;}
			get{return _app_validdate;}
		}
		public int App_IsDel
		{
			set{ _app_isdel=value;}
			get{return _app_isdel;}
		}
		public string App_DelMan
		{
			set{ _app_delman=value;}
			get{return _app_delman;}
		}
		public DateTime App_DelDate
		{
			set{ _app_deldate=value;}
			get{return _app_deldate;}
		}
		public string App_Note
		{
			set{ _app_note=value;}
			get{return _app_note;}
		}
		/// <summary>
		/// 备用字段1
		/// </summary>
		public string BYZD1
		{
			set{ _byzd1=value;}
			get{return _byzd1;}
		}
		/// <summary>
		/// 备用字段2
		/// </summary>
		public string BYZD2
		{
			set{ _byzd2=value;}
			get{return _byzd2;}
		}
		/// <summary>
		/// 备用字段3
		/// </summary>
		public decimal BYZD3
		{
			set{ _byzd3=value;}
			get{return _byzd3;}
		}
		/// <summary>
		/// 备用字段4
		/// </summary>
		public decimal BYZD4
		{
			set{ _byzd4=value;}
			get{return _byzd4;}
		}
		#endregion Model

	}
}
