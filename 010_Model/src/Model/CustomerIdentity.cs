using System;

namespace Model
{
    /// <summary>
    /// 实体类CustomerIdentity
    /// </summary>
    [Serializable]
    public class CustomerIdentity
    {
        #region Model
        private string _ci_customercode;
        private string _ci_reciver;
        private string _ci_identity;
        private string _ci_pic;
        private string _ci_mobile;
        private string _ci_phone;
        private string _ci_bank;
        private string _ci_totalbankname;
        private string _ci_bankcark;
        private string _ci_remark;
        private string _ci_validor;
        private DateTime _ci_validtime;
        private string _ci_delop;
        private DateTime _ci_deltime;
        private string _byzd1;
        private string _byzd2;
        private string _byzd3;
        private string _byzd4;
        private int _byzd5;
        private int _byzd6;
        private int _ci_id;
        private DateTime _ci_addtime;
        private int _ci_valid;
        private int _ci_del;
        public string CI_CustomerCode
        {
            set { _ci_customercode = value; }
            get { return _ci_customercode; }
        }
        public string CI_Reciver
        {
            set { _ci_reciver = value; }
            get { return _ci_reciver; }
        }
        public string CI_Identity
        {
            set { _ci_identity = value; }
            get { return _ci_identity; }
        }
        public string CI_PIC
        {
            set { _ci_pic = value; }
            get { return _ci_pic; }
        }
        public string CI_Mobile
        {
            set { _ci_mobile = value; }
            get { return _ci_mobile; }
        }
        public string CI_Phone
        {
            set { _ci_phone = value; }
            get { return _ci_phone; }
        }
        public string CI_Bank
        {
            set { _ci_bank = value; }
            get { return _ci_bank; }
        }
        public string CI_TotalBankName
        {
            set { _ci_totalbankname = value; }
            get { return _ci_totalbankname; }
        }
        public string CI_BankCark
        {
            set { _ci_bankcark = value; }
            get { return _ci_bankcark; }
        }
        public string CI_Remark
        {
            set { _ci_remark = value; }
            get { return _ci_remark; }
        }
        public string CI_Validor
        {
            set { _ci_validor = value; }
            get { return _ci_validor; }
        }
        public DateTime CI_ValidTime
        {
            set { _ci_validtime = value; }
            get { return _ci_validtime; }
        }
        public string CI_DelOP
        {
            set { _ci_delop = value; }
            get { return _ci_delop; }
        }
        public DateTime CI_DelTime
        {
            set { _ci_deltime = value; }
            get { return _ci_deltime; }
        }
        public string BYZD1
        {
            set { _byzd1 = value; }
            get { return _byzd1; }
        }
        public string BYZD2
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
        public int BYZD5
        {
            set { _byzd5 = value; }
            get { return _byzd5; }
        }
        public int BYZD6
        {
            set { _byzd6 = value; }
            get { return _byzd6; }
        }
        public int CI_ID
        {
            set { _ci_id = value; }
            get { return _ci_id; }
        }
        public DateTime CI_AddTime
        {
            set { _ci_addtime = value; }
            get { return _ci_addtime; }
        }
        public int CI_valid
        {
            set { _ci_valid = value; }
            get { return _ci_valid; }
        }
        public int CI_DEL
        {
            set { _ci_del = value; }
            get { return _ci_del; }
        }
        #endregion Model
    }
}
