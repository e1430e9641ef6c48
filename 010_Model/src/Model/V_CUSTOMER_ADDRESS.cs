using System;

namespace Model
{
    /// <summary>
    /// 实体类V_CUSTOMER_ADDRESS
    /// </summary>
    [Serializable]
    public class V_CUSTOMER_ADDRESS
    {
        #region Model
        private string _userid;
        private string _receiver;
        private string _provice;
        private string _city;
        private string _area;
        private string _address;
        private string _postdm;
        private string _tel;
        private string _mobile;
        private string _isdel;
        private DateTime _addtime;
        private int _id;
        public string UserId
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public string Receiver
        {
            set { _receiver = value; }
            get { return _receiver; }
        }
        public string Provice
        {
            set { _provice = value; }
            get { return _provice; }
        }
        public string City
        {
            set { _city = value; }
            get { return _city; }
        }
        public string Area
        {
            set { _area = value; }
            get { return _area; }
        }
        public string Address
        {
            set { _address = value; }
            get { return _address; }
        }
        public string PostDM
        {
            set { _postdm = value; }
            get { return _postdm; }
        }
        public string Tel
        {
            set { _tel = value; }
            get { return _tel; }
        }
        public string Mobile
        {
            set { _mobile = value; }
            get { return _mobile; }
        }
        public string IsDel
        {
            set { _isdel = value; }
            get { return _isdel; }
        }
        public DateTime AddTime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        #endregion Model
    }
}
