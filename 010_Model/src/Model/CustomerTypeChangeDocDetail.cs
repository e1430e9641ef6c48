using System;

namespace Model
{
    /// <summary>
    /// 实体类CustomerTypeChangeDocDetail
    /// </summary>
    [Serializable]
    public class CustomerTypeChangeDocDetail
    {
        #region Model
        private string _change_mainid;
        private string _change_detailid;
        private string _c_customerid;
        private string _c_oldlevel;
        private decimal _c_olddiscount;
        private string _c_oldtype;
        private string _c_oldtypename;
        private string _c_newtype;
        private string _c_newtypename;
        private decimal _c_newdisc;
        private decimal _c_assureamt;
        private string _c_websiteurl;
        private int _byzd1;
        private int _byzd2;
        private string _byzd3;
        private string _byzd4;
        private string _byzd5;
        private string _byzd6;
        private DateTime _byzd7;
        private DateTime _byzd8;
        public string Change_MainID
        {
            set { _change_mainid = value; }
            get { return _change_mainid; }
        }
        public string Change_DetailID
        {
            set { _change_detailid = value; }
            get { return _change_detailid; }
        }
        public string C_CustomerID
        {
            set { _c_customerid = value; }
            get { return _c_customerid; }
        }
        public string C_OldLevel
        {
            set { _c_oldlevel = value; }
            get { return _c_oldlevel; }
        }
        public decimal C_OldDiscount
        {
            set { _c_olddiscount = value; }
            get { return _c_olddiscount; }
        }
        public string C_OldType
        {
            set { _c_oldtype = value; }
            get { return _c_oldtype; }
        }
        public string C_OldTypeName
        {
            set { _c_oldtypename = value; }
            get { return _c_oldtypename; }
        }
        public string C_NewType
        {
            set { _c_newtype = value; }
            get { return _c_newtype; }
        }
        public string C_NewTypeName
        {
            set { _c_newtypename = value; }
            get { return _c_newtypename; }
        }
        public decimal C_NewDisc
        {
            set { _c_newdisc = value; }
            get { return _c_newdisc; }
        }
        public decimal C_AssureAmt
        {
            set { _c_assureamt = value; }
            get { return _c_assureamt; }
        }
        public string C_WebSiteUrl
        {
            set { _c_websiteurl = value; }
            get { return _c_websiteurl; }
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
        public string BYZD5
        {
            set { _byzd5 = value; }
            get { return _byzd5; }
        }
        public string BYZD6
        {
            set { _byzd6 = value; }
            get { return _byzd6; }
        }
        public DateTime BYZD7
        {
            set { _byzd7 = value; }
            get { return _byzd7; }
        }
        public DateTime BYZD8
        {
            set { _byzd8 = value; }
            get { return _byzd8; }
        }
        #endregion Model
    }
}
