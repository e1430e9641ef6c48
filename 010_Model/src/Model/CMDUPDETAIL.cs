using System;

namespace Model
{
    /// <summary>
    /// 实体类CMDUPDETAIL
    /// </summary>
    [Serializable]
    public class CMDUPDETAIL
    {
        #region Model
        private string _cud_id;
        private string _cud_detailid;
        private string _cud_cmdcode;
        private string _cud_colorcode;
        private string _cud_sizecode;
        private string _cud_note;
        private string _cud_field1;
        private string _cud_field2;
        public string CUD_ID
        {
            set { _cud_id = value; }
            get { return _cud_id; }
        }
        public string CUD_DETAILID
        {
            set { _cud_detailid = value; }
            get { return _cud_detailid; }
        }
        public string CUD_CMDCODE
        {
            set { _cud_cmdcode = value; }
            get { return _cud_cmdcode; }
        }
        public string CUD_COLORCODE
        {
            set { _cud_colorcode = value; }
            get { return _cud_colorcode; }
        }
        public string CUD_SIZECODE
        {
            set { _cud_sizecode = value; }
            get { return _cud_sizecode; }
        }
        public string CUD_NOTE
        {
            set { _cud_note = value; }
            get { return _cud_note; }
        }
        public string CUD_FIELD1
        {
            set { _cud_field1 = value; }
            get { return _cud_field1; }
        }
        public string CUD_FIELD2
        {
            set { _cud_field2 = value; }
            get { return _cud_field2; }
        }
        #endregion Model
    }
}
