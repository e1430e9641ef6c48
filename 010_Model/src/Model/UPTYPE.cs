using System;

namespace Model
{
    /// <summary>
    /// 实体类UPTYPE
    /// </summary>
    [Serializable]
    public class UPTYPE
    {
        #region Model
        private string _ut_code;
        private string _ut_name;
        private string _ut_note;
        private string _ut_field1;
        private string _ut_field2;
        public string UT_CODE
        {
            set { _ut_code = value; }
            get { return _ut_code; }
        }
        public string UT_NAME
        {
            set { _ut_name = value; }
            get { return _ut_name; }
        }
        public string UT_NOTE
        {
            set { _ut_note = value; }
            get { return _ut_note; }
        }
        public string UT_FIELD1
        {
            set { _ut_field1 = value; }
            get { return _ut_field1; }
        }
        public string UT_FIELD2
        {
            set { _ut_field2 = value; }
            get { return _ut_field2; }
        }
        #endregion Model
    }
}
