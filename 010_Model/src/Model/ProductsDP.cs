/*
 * Holds one record: string id, name, note and photo values, an int PDP_ISDEL, a creation DateTime,
 * an int DP_Type and two spare strings. All of them are plain get/set pairs with no logic or
 * checks.
 */
using System;
using System.Data.SqlClient;
using Model;
namespace Model
{
	/// <summary>
	/// Model:ProductsDP
	/// </summary>
	public class ProductsDP
	{
		#region Model
		private string _pdp_id;
		private string _pdp_name;
		private string _pdp_note;
		private string _pdp_photo;
		/// <summary>
		/// An int rather than a bool, so values other than 0 and 1 are accepted. It reads 0 until
		/// set.
		/// </summary>
		private int _pdp_isdel;
		/// <summary>
		/// DateTime cannot be null here, so an unset creation time reads DateTime.MinValue.
		/// </summary>
		private DateTime _pdp_create;
		/// <summary>
		/// DP_Type drops the PDP_ prefix the other fields use. Any code that maps by name must use
		/// it as spelled.
		/// </summary>
		private int _dp_type;
        private string _byzd1;
        private string _byzd2;
		public ProductsDP()
		{}
		public string PDP_ID
		{
			set{ _pdp_id=value;}
			get{return _pdp_id;}
		}
		public string PDP_Name
		{
			set{ _pdp_name=value;}
			get{return _pdp_name;}
		}
		public string PDP_Note
		{
			set{ _pdp_note=value;}
			get{return _pdp_note;}
		}
		public string PDP_Photo
		{
			set{ _pdp_photo=value;}
			get{return _pdp_photo;}
		}
		public int PDP_ISDEL
		{
			set{ _pdp_isdel=value;}
			get{return _pdp_isdel;}
		}
		public DateTime PDP_Create
		{
			set{ _pdp_create=value;}
			get{return _pdp_create;}
		}
		public int DP_Type
		{
			set{ _dp_type=value;}
			get{return _dp_type;}
		}
        public string BYZD1
        {
            get { return _byzd1; }
            set { _byzd1 = value; }
        }
        public string BYZD2
        {
            get { return _byzd2; }
            set { _byzd2 = value; }
        }
		#endregion Model

	}
}
