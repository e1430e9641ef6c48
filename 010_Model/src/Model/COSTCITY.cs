using System;

namespace Model
{
    /// <summary>
    /// 实体类COSTCITY
    /// </summary>
    [Serializable]
    public class COSTCITY
    {
        #region Model
        private string _cc_tranercode;
        private string _cc_detailcode;
        private string _cc_citycode;
        private string _cc_note;
        private string _cc_field1;
        private string _cc_field2;
        public string CC_TRANERCODE
        {
            set { _cc_tranercode = value; }
            get { return _cc_tranercode; }
        }
        public string CC_DETAILCODE
        {
            set { _cc_detailcode = value; }
            get { return _cc_detailcode; }
        }
        public string CC_CITYCODE
        {
            set { _cc_citycode = value; }
            get { return _cc_citycode; }
        }
        public string CC_NOTE
        {
            set { _cc_note = value; }
            get { return _cc_note; }
        }
        public string CC_FIELD1
        {
            set { _cc_field1 = value; }
            get { return _cc_field1; }
        }
        public string CC_FIELD2
        {
            set { _cc_field2 = value; }
            get { return _cc_field2; }
        }
        #endregion Model
    }
}
