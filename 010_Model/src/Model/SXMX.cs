using System;

namespace Model
{
    /// <summary>
    /// 实体类SXMX
    /// </summary>
    [Serializable]
    public class SXMX
    {
        #region Model
        private string _sxid;
        private string _tablename;
        private int _mxid;
        public string SXID
        {
            set { _sxid = value; }
            get { return _sxid; }
        }
        public string TableName
        {
            set { _tablename = value; }
            get { return _tablename; }
        }
        public int mxID
        {
            set { _mxid = value; }
            get { return _mxid; }
        }
        #endregion Model
    }
}
