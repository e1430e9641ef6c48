/*
 * Carries four string values in a mutable object with no validation or behaviour. Each property
 * maps one-to-one to its private field, and all four stay null until set.
 */
using System.Data.SqlClient;
using Model;
namespace Model
{
	/// <summary>
	/// Model:EVALLEVEL
	/// </summary>
	public class EVALLEVEL
	{
		public EVALLEVEL()
		{}
		#region Model
		private string _el_code;
		private string _el_name;
        private string _el_field1;
        private string _el_field2;

		public string EL_CODE
		{
			set{ _el_code=value;}
			get{return _el_code;}
		}
		public string EL_NAME
		{
			set{ _el_name=value;}
			get{return _el_name;}
		}
        public string EL_FIELD1
        {
            set { _el_field1 = value; }
            get { return _el_field1; }
        }
        public string EL_FIELD2
        {
            set { _el_field2 = value; }
            get { return _el_field2; }
        }
		#endregion Model

	}
}
