/*
 * Holds one record of fifteen values: the strings MA_ID and MAD_ID, a customer string, a decimal
 * MAD_AMT, a note, and ten BYZD members of mixed types. Each property reads and writes its own
 * field with no checks.
 */
using System;
namespace Model
{
	public class MarginAdjustDetail
	{
		public MarginAdjustDetail()
		{}
		#region Model
		private string _ma_id;
		private string _mad_id;
		private string _mad_customerid;
		private decimal _mad_amt;
		private string _mad_note;
		/// <summary>
		/// BYZD1 to BYZD10 differ in type: 1 and 2 are int, 3 to 6 string, 7 and 8 decimal, 9 and
		/// 10 DateTime, so moving a value between them can need a conversion.
		/// </summary>
		private int _byzd1;
		private int _byzd2;
		private string _byzd3;
		private string _byzd4;
		private string _byzd5;
		private string _byzd6;
		private decimal _byzd7;
		private decimal _byzd8;
		/// <summary>
		/// BYZD9 and BYZD10 read DateTime.MinValue until set, as DateTime cannot be null.
		/// </summary>
		private DateTime _byzd9;
		private DateTime _byzd10;
		public string MA_ID
		{
			set{ _ma_id=value;}
			get{return _ma_id;}
		}
		public string MAD_ID
		{
			set{ _mad_id=value;}
			get{return _mad_id;}
		}
		public string MAD_CustomerID
		{
			set{ _mad_customerid=value;}
			get{return _mad_customerid;}
		}
		public decimal MAD_AMT
		{
			set{ _mad_amt=value;}
			get{return _mad_amt;}
		}
		public string MAD_Note
		{
			set{ _mad_note=value;}
			get{return _mad_note;}
		}
		public int BYZD1
		{
			set{ _byzd1=value;}
			get{return _byzd1;}
		}
		public int BYZD2
		{
			set{ _byzd2=value;}
			get{return _byzd2;}
		}
		public string BYZD3
		{
			set{ _byzd3=value;}
			get{return _byzd3;}
		}
		public string BYZD4
		{
			set{ _byzd4=value;}
			get{return _byzd4;}
		}
		public string BYZD5
		{
			set{ _byzd5=value;}
			get{return _byzd5;}
		}
		public string BYZD6
		{
			set{ _byzd6=value;}
			get{return _byzd6;}
		}
		public decimal BYZD7
		{
			set{ _byzd7=value;}
			get{return _byzd7;}
		}
		public decimal BYZD8
		{
			set{ _byzd8=value;}
			get{return _byzd8;}
		}
		public DateTime BYZD9
		{
			set{ _byzd9=value;}
			get{return _byzd9;}
		}
		public DateTime BYZD10
		{
			set{ _byzd10=value;}
			get{return _byzd10;}
		}
		#endregion Model

	}
}
