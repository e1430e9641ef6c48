/*
 * Holds one advertisement record as a plain data object. Each private field backs exactly one
 * public property, whose setter stores the value unchanged and whose getter returns it. Nothing
 * here checks or derives values, so a new instance has null strings, zero numbers and
 * DateTime.MinValue dates until a caller assigns them.
 */
using System;
namespace Model
{
	/// <summary>
	/// model
	/// </summary>
	 public class Ad
	{
		public Ad()
		{}
		#region Model
		private string _adid;
		private string _adname;
		private string _adpicaddress;
		private string _adlink;
		private string _adpicurl;
		/// <summary>
		/// Neither date is nullable, so an Ad whose dates were never set reads as starting and
		/// ending at DateTime.MinValue rather than having no dates.
		/// </summary>
		private DateTime _adpicstartdatetime;
		private DateTime _adpicenddatetim;
		private int _isrunstate;
		/// <summary>
		/// The eight attribute slots are grouped by type: slots 1 to 4 are strings that start as
		/// null, 5 and 6 are ints, and 7 and 8 are decimals, all four numeric ones starting at 0.
		/// </summary>
		private string _adattribute1;
		private string _adattribute2;
		private string _adattribute3;
		private string _adattribute4;
		private int _adattribute5;
		private int _adattribute6;
		private decimal _adattribute7;
		private decimal _adattribute8;
		/// <summary>
		/// 广告编号
		/// </summary>
		public string Adid
		{
			set{ _adid=value;}
			get{return _adid;}
		}
		/// <summary>
		/// 广告名称
		/// </summary>
		public string AdName
		{
			set{ _adname=value;}
			get{return _adname;}
		}
		/// <summary>
		/// 广告图片存放地址
		/// </summary>
		public string AdPicAddress
		{
			set{ _adpicaddress=value;}
			get{return _adpicaddress;}
		}
		/// <summary>
		/// 广告链接地址
		/// </summary>
		public string AdLink
		{
			set{ _adlink=value;}
			get{return _adlink;}
		}
		/// <summary>
		/// 广告片图路径
		/// </summary>
		public string AdPicUrl
		{
			set{ _adpicurl=value;}
			get{return _adpicurl;}
		}
		/// <summary>
		/// 广告片开始日期
		/// </summary>
		public DateTime AdPicStartDateTime
		{
			set{ _adpicstartdatetime=value;}
			get{return _adpicstartdatetime;}
		}
		/// <summary>
		/// 广告结束日期
		/// </summary>
		public DateTime AdPicEndDateTim
		{
			set{ _adpicenddatetim=value;}
			get{return _adpicenddatetim;}
		}
		/// <summary>
		/// 是否运行状态；adpicstartdatetime到adpicenddatetim状态为1，其余0
		/// </summary>
		public int IsRunState
		{
			// The setter stores any int it is given, including values other than 0 and 1. Nothing
			// in this class compares AdPicStartDateTime with AdPicEndDateTim to produce this
			// value, so it changes only when a caller assigns it.
			set{ _isrunstate=value;}
			get{return _isrunstate;}
		}
		/// <summary>
		/// 广告属性1
		/// </summary>
		public string AdAttribute1
		{
			set{ _adattribute1=value;}
			get{return _adattribute1;}
		}
		/// <summary>
		/// 广告属性2
		/// </summary>
		public string AdAttribute2
		{
			set{ _adattribute2=value;}
			get{return _adattribute2;}
		}
		/// <summary>
		/// 广告属性3
		/// </summary>
		public string AdAttribute3
		{
			set{ _adattribute3=value;}
			get{return _adattribute3;}
		}
		/// <summary>
		/// 广告属性4
		/// </summary>
		public string AdAttribute4
		{
			set{ _adattribute4=value;}
			get{return _adattribute4;}
		}
		/// <summary>
		/// 广告属性5
		/// </summary>
		public int AdAttribute5
		{
			set{ _adattribute5=value;}
			get{return _adattribute5;}
		}
		/// <summary>
		/// 广告属性6
		/// </summary>
		public int AdAttribute6
		{
			set{ _adattribute6=value;}
			get{return _adattribute6;}
		}
		/// <summary>
		/// 广告属性7
		/// </summary>
		public decimal AdAttribute7
		{
			set{ _adattribute7=value;}
			get{return _adattribute7;}
		}
		/// <summary>
		/// 广告属性8
		/// </summary>
		public decimal AdAttribute8
		{
			set{ _adattribute8=value;}
			get{return _adattribute8;}
		}
		#endregion Model

	}
}
