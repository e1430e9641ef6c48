using System;
using System.Data;

namespace Model
{
    /// <summary>
    /// 实体类PhoneRecord
    /// </summary>
    [Serializable]
    public class PhoneRecord
    {
        #region Model
        private int _rd_type;
        private string _email;
        private string _callphone;
        private string _rd_usercode;
        private string _rd_name;
        private string _tel;
        private string _mobilephone;
        private string _callpositionno;
        private string _callorderid;
        private string _byzd3;
        private string _byzd4;
        private int _byzd1;
        private string _byzd6;
        private string _address;
        private string _rd_operate;
        private int _byzd2;
        private string _byzd5;
        private string _byzd7;
        private string _byzd8;
        private string _byzd9;
        private RECORDTYPE _myrecordtype;
        private int _rd_id;
        private DateTime _td_time;
        public int RD_TYPE
        {
            set { _rd_type = value; }
            get { return _rd_type; }
        }
        public string Email
        {
            set { _email = value; }
            get { return _email; }
        }
        public string CallPhone
        {
            set { _callphone = value; }
            get { return _callphone; }
        }
        public string RD_USERCODE
        {
            set { _rd_usercode = value; }
            get { return _rd_usercode; }
        }
        public string RD_NAME
        {
            set { _rd_name = value; }
            get { return _rd_name; }
        }
        public string Tel
        {
            set { _tel = value; }
            get { return _tel; }
        }
        public string MobilePhone
        {
            set { _mobilephone = value; }
            get { return _mobilephone; }
        }
        public string CallPositionNo
        {
            set { _callpositionno = value; }
            get { return _callpositionno; }
        }
        public string CallOrderId
        {
            set { _callorderid = value; }
            get { return _callorderid; }
        }
        public string BYZD3
        {
            set { _byzd3 = value; }
            get { return _byzd3; }
        }
        public string BYZD4
        {
            set { _byzd4 = value; }
            get { return _byzd4; }
        }
        public int BYZD1
        {
            set { _byzd1 = value; }
            get { return _byzd1; }
        }
        public string BYZD6
        {
            set { _byzd6 = value; }
            get { return _byzd6; }
        }
        public string Address
        {
            set { _address = value; }
            get { return _address; }
        }
        public string RD_OPERATE
        {
            set { _rd_operate = value; }
            get { return _rd_operate; }
        }
        public int BYZD2
        {
            set { _byzd2 = value; }
            get { return _byzd2; }
        }
        public string BYZD5
        {
            set { _byzd5 = value; }
            get { return _byzd5; }
        }
        public string BYZD7
        {
            set { _byzd7 = value; }
            get { return _byzd7; }
        }
        public string BYZD8
        {
            set { _byzd8 = value; }
            get { return _byzd8; }
        }
        public string BYZD9
        {
            set { _byzd9 = value; }
            get { return _byzd9; }
        }
        public RECORDTYPE MyRecordType
        {
            set { _myrecordtype = value; }
            get { return _myrecordtype; }
        }
        public int RD_ID
        {
            set { _rd_id = value; }
            get { return _rd_id; }
        }
        public DateTime TD_TIME
        {
            set { _td_time = value; }
            get { return _td_time; }
        }

        public void Load(DataRow dr)
        {
            DataColumnCollection table = dr.Table.Columns;

            if (table.Contains("rd_type"))
            {
                _rd_type = SiteCommon.Common.GetInt(dr["rd_type"]);
            }
            if (table.Contains("email"))
            {
                _email = SiteCommon.Common.GetString(dr["email"]);
            }
            if (table.Contains("callphone"))
            {
                _callphone = SiteCommon.Common.GetString(dr["callphone"]);
            }
            if (table.Contains("rd_usercode"))
            {
                _rd_usercode = SiteCommon.Common.GetString(dr["rd_usercode"]);
            }
            if (table.Contains("rd_name"))
            {
                _rd_name = SiteCommon.Common.GetString(dr["rd_name"]);
            }
            if (table.Contains("tel"))
            {
                _tel = SiteCommon.Common.GetString(dr["tel"]);
            }
            if (table.Contains("mobilephone"))
            {
                _mobilephone = SiteCommon.Common.GetString(dr["mobilephone"]);
            }
            if (table.Contains("callpositionno"))
            {
                _callpositionno = SiteCommon.Common.GetString(dr["callpositionno"]);
            }
            if (table.Contains("callorderid"))
            {
                _callorderid = SiteCommon.Common.GetString(dr["callorderid"]);
            }
            if (table.Contains("byzd3"))
            {
                _byzd3 = SiteCommon.Common.GetString(dr["byzd3"]);
            }
            if (table.Contains("byzd4"))
            {
                _byzd4 = SiteCommon.Common.GetString(dr["byzd4"]);
            }
            if (table.Contains("byzd1"))
            {
                _byzd1 = SiteCommon.Common.GetInt(dr["byzd1"]);
            }
            if (table.Contains("byzd6"))
            {
                _byzd6 = SiteCommon.Common.GetString(dr["byzd6"]);
            }
            if (table.Contains("address"))
            {
                _address = SiteCommon.Common.GetString(dr["address"]);
            }
            if (table.Contains("rd_operate"))
            {
                _rd_operate = SiteCommon.Common.GetString(dr["rd_operate"]);
            }
            if (table.Contains("byzd2"))
            {
                _byzd2 = SiteCommon.Common.GetInt(dr["byzd2"]);
            }
            if (table.Contains("byzd5"))
            {
                _byzd5 = SiteCommon.Common.GetString(dr["byzd5"]);
            }
            if (table.Contains("byzd7"))
            {
                _byzd7 = SiteCommon.Common.GetString(dr["byzd7"]);
            }
            if (table.Contains("byzd8"))
            {
                _byzd8 = SiteCommon.Common.GetString(dr["byzd8"]);
            }
            if (table.Contains("byzd9"))
            {
                _byzd9 = SiteCommon.Common.GetString(dr["byzd9"]);
            }
            if (table.Contains("rd_id"))
            {
                _rd_id = SiteCommon.Common.GetInt(dr["rd_id"]);
            }
            if (table.Contains("td_time"))
            {
                _td_time = SiteCommon.Common.GetDateTime(dr["td_time"]);
            }
        }
        #endregion Model
    }
}
