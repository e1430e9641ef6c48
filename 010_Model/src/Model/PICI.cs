using System;

namespace Model
{
    /// <summary>
    /// 实体类PICI
    /// </summary>
    [Serializable]
    public class PICI
    {
        #region Model
        private string _pch_id;
        private string _pch_operator;
        private DateTime _pch_enddate;
        private int _pch_status;
        private DateTime _pch_createdate;
        public string PCH_ID
        {
            set { _pch_id = value; }
            get { return _pch_id; }
        }
        public string PCH_OPERATOR
        {
            set { _pch_operator = value; }
            get { return _pch_operator; }
        }
        public DateTime PCH_ENDDATE
        {
            set { _pch_enddate = value; }
            get { return _pch_enddate; }
        }
        public int PCH_STATUS
        {
            set { _pch_status = value; }
            get { return _pch_status; }
        }
        public DateTime PCH_CREATEDATE
        {
            set { _pch_createdate = value; }
            get { return _pch_createdate; }
        }
        #endregion Model
    }
}
