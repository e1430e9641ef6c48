using System;

namespace Model
{
    /// <summary>
    /// 实体类V_CUSTOMER_AUTO
    /// </summary>
    [Serializable]
    public class V_CUSTOMER_AUTO
    {
        #region Model
        private DateTime _byzd14;
        private string _byzd9;
        private string _customerlevel;
        private DateTime _creatdatetime;
        private string _vc_code;
        private DateTime _vc_lastlogintime;
        private string _vc_pwdquestion;
        private string _vc_pwdanswer;
        private string _vc_province;
        private string _vc_city;
        private string _vc_area;
        private string _vc_address;
        private int _byzd1;
        private int _byzd2;
        private int _byzd3;
        private int _byzd4;
        private decimal _byzd5;
        private decimal _byzd6;
        private decimal _byzd7;
        private decimal _byzd8;
        private string _byzd10;
        private string _byzd11;
        private string _byzd12;
        private DateTime _byzd13;
        private string _vc_note;
        private string _byzd15;
        private string _byzd16;
        private string _byzd17;
        private string _byzd18;
        private string _cardno;
        private string _companyphone;
        private int _certificatetype;
        private int _addresstype;
        private int _phonemessage;
        private int _vc_stop;
        private decimal _credit_fs;
        private int _vc_addjf;
        public DateTime BYZD14
        {
            set { _byzd14 = value; }
            get { return _byzd14; }
        }
        public string BYZD9
        {
            set { _byzd9 = value; }
            get { return _byzd9; }
        }
        public string CustomerLevel
        {
            set { _customerlevel = value; }
            get { return _customerlevel; }
        }
        public DateTime CreatDateTime
        {
            set { _creatdatetime = value; }
            get { return _creatdatetime; }
        }
        public string VC_CODE
        {
            set { _vc_code = value; }
            get { return _vc_code; }
        }
        public DateTime VC_LASTLOGINTIME
        {
            set { _vc_lastlogintime = value; }
            get { return _vc_lastlogintime; }
        }
        public string VC_PWDQUESTION
        {
            set { _vc_pwdquestion = value; }
            get { return _vc_pwdquestion; }
        }
        public string VC_PWDANSWER
        {
            set { _vc_pwdanswer = value; }
            get { return _vc_pwdanswer; }
        }
        public string VC_PROVINCE
        {
            set { _vc_province = value; }
            get { return _vc_province; }
        }
        public string VC_CITY
        {
            set { _vc_city = value; }
            get { return _vc_city; }
        }
        public string VC_AREA
        {
            set { _vc_area = value; }
            get { return _vc_area; }
        }
        public string VC_ADDRESS
        {
            set { _vc_address = value; }
            get { return _vc_address; }
        }
        public int BYZD1
        {
            set { _byzd1 = value; }
            get { return _byzd1; }
        }
        public int BYZD2
        {
            set { _byzd2 = value; }
            get { return _byzd2; }
        }
        public int BYZD3
        {
            set { _byzd3 = value; }
            get { return _byzd3; }
        }
        public int BYZD4
        {
            set { _byzd4 = value; }
            get { return _byzd4; }
        }
        public decimal BYZD5
        {
            set { _byzd5 = value; }
            get { return _byzd5; }
        }
        public decimal BYZD6
        {
            set { _byzd6 = value; }
            get { return _byzd6; }
        }
        public decimal BYZD7
        {
            set { _byzd7 = value; }
            get { return _byzd7; }
        }
        public decimal BYZD8
        {
            set { _byzd8 = value; }
            get { return _byzd8; }
        }
        public string BYZD10
        {
            set { _byzd10 = value; }
            get { return _byzd10; }
        }
        public string BYZD11
        {
            set { _byzd11 = value; }
            get { return _byzd11; }
        }
        public string BYZD12
        {
            set { _byzd12 = value; }
            get { return _byzd12; }
        }
        public DateTime BYZD13
        {
            set { _byzd13 = value; }
            get { return _byzd13; }
        }
        public string VC_Note
        {
            set { _vc_note = value; }
            get { return _vc_note; }
        }
        public string BYZD15
        {
            set { _byzd15 = value; }
            get { return _byzd15; }
        }
        public string BYZD16
        {
            set { _byzd16 = value; }
            get { return _byzd16; }
        }
        public string BYZD17
        {
            set { _byzd17 = value; }
            get { return _byzd17; }
        }
        public string BYZD18
        {
            set { _byzd18 = value; }
            get { return _byzd18; }
        }
        public string CardNO
        {
            set { _cardno = value; }
            get { return _cardno; }
        }
        public string CompanyPhone
        {
            set { _companyphone = value; }
            get { return _companyphone; }
        }
        public int CertiFicateType
        {
            set { _certificatetype = value; }
            get { return _certificatetype; }
        }
        public int AddressType
        {
            set { _addresstype = value; }
            get { return _addresstype; }
        }
        public int PhoneMessage
        {
            set { _phonemessage = value; }
            get { return _phonemessage; }
        }
        public int VC_STOP
        {
            set { _vc_stop = value; }
            get { return _vc_stop; }
        }
        public decimal CREDIT_FS
        {
            set { _credit_fs = value; }
            get { return _credit_fs; }
        }
        public int VC_ADDJF
        {
            set { _vc_addjf = value; }
            get { return _vc_addjf; }
        }
        #endregion Model
    }
}
