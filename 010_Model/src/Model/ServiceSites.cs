/*
 * Holds one record of fifteen values: an int SS_ID, a name, two phone strings, three string ids
 * SS_ProId, SS_CityId and SS_AreaId, an address, an admin string, an int SS_IsDel, a DateTime
 * SS_AddTime and four BYZD members. Each property stores its value unchanged.
 */
using System;

namespace Model
{
    /// <summary>
    /// Binary serializers that honor [Serializable] copy the private fields by name, such as
    /// _ss_proid.
    /// </summary>
    [Serializable]
    public class ServiceSites
    {
		public ServiceSites()
		{}
		#region Model
		private int _ss_id;
		private string _ss_name;
		private string _phone1;
		private string _phone2;
        /// <summary>
        /// The three location ids are strings, not ints like SS_ID, so any text is accepted,
        /// including empty or null.
        /// </summary>
        private string _ss_proid;
        private string _ss_cityid;
        private string _ss_areaid;
		private string _ss_address;
		private string _ss_admin;
		/// <summary>
		/// SS_IsDel is an int with no range check and reads 0 until set; SS_AddTime reads
		/// DateTime.MinValue.
		/// </summary>
		private int _ss_isdel;
		private DateTime _ss_addtime;
		private int _byzd1;
		private int _byzd2;
		private string _byzd3;
		private string _byzd4;
		public int SS_ID
		{
			set{ _ss_id=value;}
			get{return _ss_id;}
		}
		public string SS_Name
		{
			set{ _ss_name=value;}
			get{return _ss_name;}
		}
		public string Phone1
		{
			set{ _phone1=value;}
			get{return _phone1;}
		}
		public string Phone2
		{
			set{ _phone2=value;}
			get{return _phone2;}
		}
        public string SS_ProId
        {
            set { _ss_proid = value; }
            get { return _ss_proid; }
        }
        public string SS_CityId
        {
            set { _ss_cityid = value; }
            get { return _ss_cityid; }
        }
        public string SS_AreaId
        {
            set { _ss_areaid = value; }
            get { return _ss_areaid; }
        }
		public string SS_Address
		{
			set{ _ss_address=value;}
			get{return _ss_address;}
		}
		public string SS_admin
		{
			set{ _ss_admin=value;}
			get{return _ss_admin;}
		}
		public int SS_IsDel
		{
			set{ _ss_isdel=value;}
			get{return _ss_isdel;}
		}
		public DateTime SS_AddTime
		{
			set{ _ss_addtime=value;}
			get{return _ss_addtime;}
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
		#endregion Model

    }
}
