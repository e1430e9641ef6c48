/*
 * Holds one record of twelve values in private fields, each exposed through a plain get/set
 * property with no checks or side effects, so callers can fill and read it in any order.
 * [Serializable] lets all the fields be serialized together as one object.
 */
using System;

namespace Model
{
	/// <summary>
	/// RETURNDOCPAYDETAIL:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public partial class RETURNDOCPAYDETAIL
	{
		public RETURNDOCPAYDETAIL()
		{}
		#region Model
		/// <summary>
		/// Reference fields start as null and value fields start at their type defaults until a
		/// setter runs.
		/// </summary>
		private string _rdpd_id;
		private string _rdpd_detailid;
		private string _rdpd_paytype;
		/// <summary>
		/// Because this is a non-nullable decimal, an unset amount reads as 0 and cannot be told
		/// apart from a real zero.
		/// </summary>
		private decimal _rdpd_payamt;
		/// <summary>
		/// DateTime cannot hold null, so an unset date reads as DateTime.MinValue.
		/// </summary>
		private DateTime _rdpd_paydate;
		private string _rdpd_dealid;
		private DateTime _rdpd_dealdate;
		private string _rdpd_account;
		private string _rdpd_note;
		private string _rdpd_field1;
		private string _rdpd_field2;
		private string _rdpd_dtcode;
		public string RDPD_ID
		{
			set{ _rdpd_id=value;}
			get{return _rdpd_id;}
		}
		public string RDPD_DETAILID
		{
			set{ _rdpd_detailid=value;}
			get{return _rdpd_detailid;}
		}
		public string RDPD_PAYTYPE
		{
			set{ _rdpd_paytype=value;}
			get{return _rdpd_paytype;}
		}
		public decimal RDPD_PAYAMT
		{
			set{ _rdpd_payamt=value;}
			get{return _rdpd_payamt;}
		}
		public DateTime RDPD_PAYDATE
		{
			set{ _rdpd_paydate=value;}
			get{return _rdpd_paydate;}
		}
		public string RDPD_DEALID
		{
			set{ _rdpd_dealid=value;}
			get{return _rdpd_dealid;}
		}
		public DateTime RDPD_DEALDATE
		{
			set{ _rdpd_dealdate=value;}
			get{return _rdpd_dealdate;}
		}
		public string RDPD_ACCOUNT
		{
			set{ _rdpd_account=value;}
			get{return _rdpd_account;}
		}
		public string RDPD_NOTE
		{
			set{ _rdpd_note=value;}
			get{return _rdpd_note;}
		}
		public string RDPD_FIELD1
		{
			set{ _rdpd_field1=value;}
			get{return _rdpd_field1;}
		}
		public string RDPD_FIELD2
		{
			set{ _rdpd_field2=value;}
			get{return _rdpd_field2;}
		}
		public string RDPD_DTCODE
		{
			set{ _rdpd_dtcode=value;}
			get{return _rdpd_dtcode;}
		}
		#endregion Model

	}
}
