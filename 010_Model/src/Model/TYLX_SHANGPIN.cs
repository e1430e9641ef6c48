using System;

namespace Model
{
    /// <summary>
    /// 实体类TYLX_SHANGPIN
    /// </summary>
    [Serializable]
    public class TYLX_SHANGPIN
    {
        #region Model
        private int _lxid;
        private string _spdm;
        private string _byzd1;
        private string _byzd2;
        private int _id;
        public int LXID
        {
            set { _lxid = value; }
            get { return _lxid; }
        }
        public string SPDM
        {
            set { _spdm = value; }
            get { return _spdm; }
        }
        public string BYZD1
        {
            set { _byzd1 = value; }
            get { return _byzd1; }
        }
        public string BYZD2
        {
            set { _byzd2 = value; }
            get { return _byzd2; }
        }
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        #endregion Model
    }
}
