/*
 * Holds one record as seven private fields, each read and written through a matching public
 * property with no checks or defaults, so values come back exactly as they were set.
 */
using System;

namespace Model
{
    /// <summary>
    /// Binary serializers that honor this attribute copy the private fields such as _bad_id by
    /// name, so renaming a field changes the stored form.
    /// </summary>
    [Serializable]
    public class BADETAIL
    {
		public BADETAIL()
		{}
		#region Model
		private string _bad_id;
		private string _bad_detailcode;
		private string _bad_customercode;
		/// <summary>
		/// BAD_AMT is decimal and reads 0 until set; decimal keeps base-10 amounts such as 0.10
		/// exact.
		/// </summary>
		private decimal _bad_amt;
		private string _bad_note;
		private string _bad_field1;
		private string _bad_field2;
		public string BAD_ID
		{
			set{ _bad_id=value;}
			get{return _bad_id;}
		}
		public string BAD_DETAILCODE
		{
			set{ _bad_detailcode=value;}
			get{return _bad_detailcode;}
		}
		public string BAD_CUSTOMERCODE
		{
			set{ _bad_customercode=value;}
			get{return _bad_customercode;}
		}
		public decimal BAD_AMT
		{
			set{ _bad_amt=value;}
			get{return _bad_amt;}
		}
		public string BAD_NOTE
		{
			set{ _bad_note=value;}
			get{return _bad_note;}
		}
		public string BAD_FIELD1
		{
			set{ _bad_field1=value;}
			get{return _bad_field1;}
		}
		public string BAD_FIELD2
		{
			set{ _bad_field2=value;}
			get{return _bad_field2;}
		}
		#endregion Model

    }
}
