using System;

namespace Model
{
    /// <summary>
    /// 实体类BRANDSHOW
    /// </summary>
    [Serializable]
    public class BRANDSHOW
    {
        #region Model
        private string _bs_code;
        private string _bs_name;
        private string _bs_desc1;
        private string _bs_desc2;
        private string _bs_desc3;
        private string _bs_desc4;
        private string _bs_file1;
        private string _bs_file2;
        private string _bs_file3;
        private string _bs_file4;
        private string _bs_html1;
        private string _bs_html2;
        private string _bs_html3;
        private string _bs_html4;
        private string _bs_field1;
        private string _bs_field2;
        public string BS_CODE
        {
            set { _bs_code = value; }
            get { return _bs_code; }
        }
        public string BS_NAME
        {
            set { _bs_name = value; }
            get { return _bs_name; }
        }
        public string BS_DESC1
        {
            set { _bs_desc1 = value; }
            get { return _bs_desc1; }
        }
        public string BS_DESC2
        {
            set { _bs_desc2 = value; }
            get { return _bs_desc2; }
        }
        public string BS_DESC3
        {
            set { _bs_desc3 = value; }
            get { return _bs_desc3; }
        }
        public string BS_DESC4
        {
            set { _bs_desc4 = value; }
            get { return _bs_desc4; }
        }
        public string BS_FILE1
        {
            set { _bs_file1 = value; }
            get { return _bs_file1; }
        }
        public string BS_FILE2
        {
            set { _bs_file2 = value; }
            get { return _bs_file2; }
        }
        public string BS_FILE3
        {
            set { _bs_file3 = value; }
            get { return _bs_file3; }
        }
        public string BS_FILE4
        {
            set { _bs_file4 = value; }
            get { return _bs_file4; }
        }
        public string BS_HTML1
        {
            set { _bs_html1 = value; }
            get { return _bs_html1; }
        }
        public string BS_HTML2
        {
            set { _bs_html2 = value; }
            get { return _bs_html2; }
        }
        public string BS_HTML3
        {
            set { _bs_html3 = value; }
            get { return _bs_html3; }
        }
        public string BS_HTML4
        {
            set { _bs_html4 = value; }
            get { return _bs_html4; }
        }
        public string BS_FIELD1
        {
            set { _bs_field1 = value; }
            get { return _bs_field1; }
        }
        public string BS_FIELD2
        {
            set { _bs_field2 = value; }
            get { return _bs_field2; }
        }
        #endregion Model
    }
}
