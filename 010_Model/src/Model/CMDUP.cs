using System;

namespace Model
{
    /// <summary>
    /// 实体类CMDUP
    /// </summary>
    [Serializable]
    public class CMDUP
    {
        #region Model
        private string _cu_id;
        private string _cu_uptype;
        private string _cu_uper;
        private DateTime _cu_update;
        private string _cu_note;
        private string _cu_checker;
        private DateTime _cu_checkdate;
        private string _cu_field1;
        private string _cu_field2;
        private int _cu_check;
        public string CU_ID
        {
            set { _cu_id = value; }
            get { return _cu_id; }
        }
        public string CU_UPTYPE
        {
            set { _cu_uptype = value; }
            get { return _cu_uptype; }
        }
        public string CU_UPER
        {
            set { _cu_uper = value; }
            get { return _cu_uper; }
        }
        public DateTime CU_UPDATE
        {
            set { _cu_update = value; }
            get { return _cu_update; }
        }
        public string CU_NOTE
        {
            set { _cu_note = value; }
            get { return _cu_note; }
        }
        public string CU_CHECKER
        {
            set { _cu_checker = value; }
            get { return _cu_checker; }
        }
        public DateTime CU_CHECKDATE
        {
            set { _cu_checkdate = value; }
            get { return _cu_checkdate; }
        }
        public string CU_FIELD1
        {
            set { _cu_field1 = value; }
            get { return _cu_field1; }
        }
        public string CU_FIELD2
        {
            set { _cu_field2 = value; }
            get { return _cu_field2; }
        }
        public int CU_CHECK
        {
            set { _cu_check = value; }
            get { return _cu_check; }
        }
        #endregion Model
    }
}
