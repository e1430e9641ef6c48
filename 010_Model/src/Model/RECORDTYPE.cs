/*
 * Holds one record and can fill itself from a DataRow through Load. Load copies only the columns
 * that the row's table actually has. A partial query result therefore updates just those fields
 * and leaves the rest at their prior values.
 */
using System;
using System.Data;

namespace Model
{	
	[Serializable]
	public class RECORDTYPE
	{  
		#region Model
		private int _rt_id;
		/// <summary>
		/// The string and DateTime fields start from DefaultValue members instead of null or
		/// DateTime.MinValue. They keep those starting values whenever Load finds no matching
		/// column.
		/// </summary>
		private string _rt_name=DefaultValue.StringDefaultValue;
		private DateTime _rt_createtime=DefaultValue.DateTimeDefaultValue;
		/// <summary>
		/// The int fields have no initializer, so they start at 0.
		/// </summary>
		private int _isdel;
		private int _byzd1;
		private int _byzd2;
		private string _byzd3=DefaultValue.StringDefaultValue;
		private string _byzd4=DefaultValue.StringDefaultValue;

		public int RT_ID
		{
			set{ _rt_id=value;}  
			get{return _rt_id;}
		}

		public string RT_Name
		{
			set{ _rt_name=value;}
			get{return _rt_name;}
		}

		public DateTime RT_CREATETIME
		{
			set{ _rt_createtime=value;}
			get{return _rt_createtime;}
		}

		public int ISDEL
		{
			set{ _isdel=value;}
			get{return _isdel;}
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
        
        /// <summary>
        /// Reads the row's table schema once and tests each column name before indexing, because
        /// indexing a missing column throws. Each present value goes through a SiteCommon.Common
        /// converter, which decides what DBNull or unconvertible data becomes. A null dr throws at
        /// dr.Table.
        /// </summary>
        public void Load(DataRow dr)
        {
            DataColumnCollection table = dr.Table.Columns;

            // The checks are independent, so their order does not matter. For example, a row with
            // only rt_id and rt_name sets those two fields and leaves byzd1 to byzd4, isdel and
            // rt_createtime untouched.
            if (table.Contains("byzd1"))
            {
                _byzd1 = SiteCommon.Common.GetInt(dr["byzd1"]);
            }
            if (table.Contains("byzd2"))
            {
                _byzd2 = SiteCommon.Common.GetInt(dr["byzd2"]);
            }
            if (table.Contains("byzd3"))
            {
                _byzd3 = SiteCommon.Common.GetString(dr["byzd3"]);
            }
            if (table.Contains("byzd4"))
            {
                _byzd4 = SiteCommon.Common.GetString(dr["byzd4"]);
            }
            if (table.Contains("isdel"))
            {
                _isdel = SiteCommon.Common.GetInt(dr["isdel"]);
            }
            if (table.Contains("rt_createtime"))
            {
                _rt_createtime = SiteCommon.Common.GetDateTime(dr["rt_createtime"]);
            }
            if (table.Contains("rt_id"))
            {
                _rt_id = SiteCommon.Common.GetInt(dr["rt_id"]);
            }
            if (table.Contains("rt_name"))
            {
                _rt_name = SiteCommon.Common.GetString(dr["rt_name"]);
            }



        }

		#endregion Model

	}

}
