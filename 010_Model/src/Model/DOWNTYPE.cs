using System;

namespace Model
{
    /// <summary>
    /// 实体类DOWNTYPE
    /// </summary>
    [Serializable]
    public class DOWNTYPE
    {
        #region Model
        private string _dt_code;
        private string _dt_name;
        private string _dt_note;
        private string _dt_field1;
        private string _dt_field2;
        public string DT_CODE
        {
            set { _dt_code = value; }
            get { return _dt_code; }
        }
        public string DT_NAME
        {
            set { _dt_name = value; }
            get { return _dt_name; }
        }
        public string DT_NOTE
        {
            set { _dt_note = value; }
            get { return _dt_note; }
        }
        public string DT_FIELD1
        {
            set { _dt_field1 = value; }
            get { return _dt_field1; }
        }
        public string DT_FIELD2
        {
            set { _dt_field2 = value; }
            get { return _dt_field2; }
        }
        #endregion Model
    }
}
