using System;

namespace Model
{
    /// <summary>
    /// 实体类RETURNTYPE
    /// </summary>
    [Serializable]
    public class RETURNTYPE
    {
        #region Model
        /// <summary>
        /// Five string members, all null until set; the class adds no checks, so an empty RT_CODE
        /// and an unset one differ only as "" versus null.
        /// </summary>
        private string _rt_code;
        private string _rt_name;
        private string _rt_note;
        private string _rt_field1;
        private string _rt_field2;
        public string RT_CODE
        {
            set { _rt_code = value; }
            get { return _rt_code; }
        }
        public string RT_NAME
        {
            set { _rt_name = value; }
            get { return _rt_name; }
        }
        public string RT_NOTE
        {
            set { _rt_note = value; }
            get { return _rt_note; }
        }
        public string RT_FIELD1
        {
            set { _rt_field1 = value; }
            get { return _rt_field1; }
        }
        public string RT_FIELD2
        {
            set { _rt_field2 = value; }
            get { return _rt_field2; }
        }
        #endregion Model
    }
}
