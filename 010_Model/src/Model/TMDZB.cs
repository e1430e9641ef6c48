using System;

namespace Model
{
    /// <summary>
    /// 实体类TMDZB
    /// </summary>
    [Serializable]
    public class TMDZB
    {
        #region Model
        private string _sptm;
        private string _spdm;
        private string _gg1dm;
        private string _gg2dm;
        private int _xh;
        private string _lx;
        public string SPTM
        {
            set { _sptm = value; }
            get { return _sptm; }
        }
        public string SPDM
        {
            set { _spdm = value; }
            get { return _spdm; }
        }
        public string GG1DM
        {
            set { _gg1dm = value; }
            get { return _gg1dm; }
        }
        public string GG2DM
        {
            set { _gg2dm = value; }
            get { return _gg2dm; }
        }
        public int XH
        {
            set { _xh = value; }
            get { return _xh; }
        }
        public string LX
        {
            set { _lx = value; }
            get { return _lx; }
        }
        #endregion Model
    }
}
