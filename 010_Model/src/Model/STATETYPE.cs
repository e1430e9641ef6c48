/*
 * Holds one record with string code, name and colour values, an int ST_STOP, a note and two spare
 * strings. The class is marked Serializable, so serializers that honour that attribute write the
 * private fields rather than the properties. Renaming a field can therefore break data serialized
 * earlier.
 */
using System;
using System.Data.SqlClient;
using Model;
namespace Model
{
	/// <summary>
	/// Model:STATETYPE
	/// </summary>
	[Serializable()]
	public class STATETYPE
	{
		#region Model
		private string _st_code;
		private string _st_name;
		/// <summary>
		/// Kept as free text; nothing parses or checks its format.
		/// </summary>
		private string _st_color;
		private int _st_stop;
		private string _st_note;
		private string _st_field1;
		private string _st_field2;
		public STATETYPE()
		{}
		public string ST_CODE
		{
			set{ _st_code=value;}
			get{return _st_code;}
		}
		public string ST_NAME
		{
			set{ _st_name=value;}
			get{return _st_name;}
		}
		public string ST_COLOR
		{
			set{ _st_color=value;}
			get{return _st_color;}
		}
		public int ST_STOP
		{
			set{ _st_stop=value;}
			get{return _st_stop;}
		}
		public string ST_NOTE
		{
			set{ _st_note=value;}
			get{return _st_note;}
		}
		public string ST_FIELD1
		{
			set{ _st_field1=value;}
			get{return _st_field1;}
		}
		public string ST_FIELD2
		{
			set{ _st_field2=value;}
			get{return _st_field2;}
		}
		#endregion Model

	}
}
