using System;

namespace Model
{
    /// <summary>
    /// 实体类FUNCTIONS
    /// </summary>
    [Serializable]
    public class FUNCTIONS
    {
        #region Model
        private string _func_code;
        private string _func_name;
        private string _func_url;
        private string _func_fathercode;
        private int _func_level;
        private string _func_field1;
        private string _func_field2;
        private int _func_leaf;
        private int _func_stop;
        public string FUNC_CODE
        {
            set { _func_code = value; }
            get { return _func_code; }
        }
        public string FUNC_NAME
        {
            set { _func_name = value; }
            get { return _func_name; }
        }
        public string FUNC_URL
        {
            set { _func_url = value; }
            get { return _func_url; }
        }
        public string FUNC_FATHERCODE
        {
            set { _func_fathercode = value; }
            get { return _func_fathercode; }
        }
        public int FUNC_LEVEL
        {
            set { _func_level = value; }
            get { return _func_level; }
        }
        public string FUNC_FIELD1
        {
            set { _func_field1 = value; }
            get { return _func_field1; }
        }
        public string FUNC_FIELD2
        {
            set { _func_field2 = value; }
            get { return _func_field2; }
        }
        public int FUNC_LEAF
        {
            set { _func_leaf = value; }
            get { return _func_leaf; }
        }
        public int FUNC_STOP
        {
            set { _func_stop = value; }
            get { return _func_stop; }
        }
        #endregion Model
    }
}
