/*
 * Serializable record pairing an integer CREDITTYPE_ID with a name string and a decimal
 * CREDITTYPE_FS, each a plain stored field with no checks; the decimal and int read 0 until set.
 */
using System;

namespace Model
{
    [Serializable]
    public class CREDITTYPE
    {
		public CREDITTYPE()
		{}
		#region Model
		private int _credittype_id;
		private string _credittype_name;
		private decimal _credittype_fs;
		public int CREDITTYPE_ID
		{
			set{ _credittype_id=value;}
			get{return _credittype_id;}
		}
		public string CREDITTYPE_NAME
		{
			set{ _credittype_name=value;}
			get{return _credittype_name;}
		}
		public decimal CREDITTYPE_FS
		{
			set{ _credittype_fs=value;}
			get{return _credittype_fs;}
		}
		#endregion Model

    }
}
