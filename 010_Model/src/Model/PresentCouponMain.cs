using System;

namespace Model
{
    /// <summary>
    /// 实体类PresentCouponMain
    /// </summary>
    [Serializable]
    public class PresentCouponMain
    {
        #region Model
        private string _pc_id;
        private string _pc_creator;
        private DateTime _pc_createdate;
        private string _pc_checker;
        private DateTime _pc_checkdate;
        private string _pc_note;
        private string _pc_field1;
        private string _pc_field2;
        private int _pc_check;
        public string PC_ID
        {
            set { _pc_id = value; }
            get { return _pc_id; }
        }
        public string PC_Creator
        {
            set { _pc_creator = value; }
            get { return _pc_creator; }
        }
        public DateTime PC_CreateDate
        {
            set { _pc_createdate = value; }
            get { return _pc_createdate; }
        }
        public string PC_Checker
        {
            set { _pc_checker = value; }
            get { return _pc_checker; }
        }
        public DateTime PC_CheckDate
        {
            set { _pc_checkdate = value; }
            get { return _pc_checkdate; }
        }
        public string PC_Note
        {
            set { _pc_note = value; }
            get { return _pc_note; }
        }
        public string PC_Field1
        {
            set { _pc_field1 = value; }
            get { return _pc_field1; }
        }
        public string PC_Field2
        {
            set { _pc_field2 = value; }
            get { return _pc_field2; }
        }
        public int PC_Check
        {
            set { _pc_check = value; }
            get { return _pc_check; }
        }
        #endregion Model
    }
}
