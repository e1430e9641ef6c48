using System;

namespace Model
{
    /// <summary>
    /// 实体类WEBEDITORAD
    /// </summary>
    [Serializable]
    public class WEBEDITORAD
    {
        #region Model
        private string _webeditorad_name;
        private string _webeditorad_type;
        private string _webeditorad_content;
        private string _webeditorad_id;
        public string WEBEDITORAD_NAME
        {
            set { _webeditorad_name = value; }
            get { return _webeditorad_name; }
        }
        public string WEBEDITORAD_TYPE
        {
            set { _webeditorad_type = value; }
            get { return _webeditorad_type; }
        }
        public string WEBEDITORAD_CONTENT
        {
            set { _webeditorad_content = value; }
            get { return _webeditorad_content; }
        }
        public string WEBEDITORAD_ID
        {
            set { _webeditorad_id = value; }
            get { return _webeditorad_id; }
        }
        #endregion Model
    }
}
