using System;

namespace Model
{
    /// <summary>
    /// 实体类CREDITADJUST
    /// </summary>
    [Serializable]
    public class CREDITADJUST
    {
        #region Model
        private string _ca_id;
        private string _ca_type;
        private string _ca_creater;
        private DateTime _ca_createdate;
        private string _ca_note;
        private string _ca_checker;
        private DateTime _ca_checkdate;
        private string _ca_field1;
        private string _ca_field2;
        private int _ca_check;
        public string CA_ID
        {
            set { _ca_id = value; }
            get { return _ca_id; }
        }
        public string CA_TYPE
        {
            set { _ca_type = value; }
            get { return _ca_type; }
        }
        public string CA_CREATER
        {
            set { _ca_creater = value; }
            get { return _ca_creater; }
        }
        public DateTime CA_CREATEDATE
        {
            set { _ca_createdate = value; }
            get { return _ca_createdate; }
        }
        public string CA_NOTE
        {
            set { _ca_note = value; }
            get { return _ca_note; }
        }
        public string CA_CHECKER
        {
            set { _ca_checker = value; }
            get { return _ca_checker; }
        }
        public DateTime CA_CHECKDATE
        {
            set { _ca_checkdate = value; }
            get { return _ca_checkdate; }
        }
        public string CA_FIELD1
        {
            set { _ca_field1 = value; }
            get { return _ca_field1; }
        }
        public string CA_FIELD2
        {
            set { _ca_field2 = value; }
            get { return _ca_field2; }
        }
        public int CA_CHECK
        {
            set { _ca_check = value; }
            get { return _ca_check; }
        }
        #endregion Model
    }
}
