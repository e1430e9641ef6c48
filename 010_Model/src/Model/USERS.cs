using System;

namespace Model
{
    /// <summary>
    /// 实体类USERS
    /// </summary>
    [Serializable]
    public class USERS
    {
        #region Model
        private string _users_name;
        private string _users_password;
        private string _users_code;
        private string _users_field1;
        private string _users_field2;
        private int _vipco;
        private int _users_default;
        private int _users_stop;
        public string USERS_NAME
        {
            set { _users_name = value; }
            get { return _users_name; }
        }
        public string USERS_PASSWORD
        {
            set { _users_password = value; }
            get { return _users_password; }
        }
        public string USERS_CODE
        {
            set { _users_code = value; }
            get { return _users_code; }
        }
        public string USERS_FIELD1
        {
            set { _users_field1 = value; }
            get { return _users_field1; }
        }
        public string USERS_FIELD2
        {
            set { _users_field2 = value; }
            get { return _users_field2; }
        }
        public int VIPCO
        {
            set { _vipco = value; }
            get { return _vipco; }
        }
        public int USERS_DEFAULT
        {
            set { _users_default = value; }
            get { return _users_default; }
        }
        public int USERS_STOP
        {
            set { _users_stop = value; }
            get { return _users_stop; }
        }
        #endregion Model
    }
}
