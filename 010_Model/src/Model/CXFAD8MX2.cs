using System;

namespace Model
{
    /// <summary>
    /// 实体类CXFAD8MX2
    /// </summary>
    [Serializable]
    public class CXFAD8MX2
    {
        #region Model
        private string _djbh;
        private int _mibh;
        private int _cxbh;
        private string _spdm;
        private string _gg1dm;
        private string _gg2dm;
        private int _sl;
        private string _bz;
        private string _byzd1;
        private string _byzd2;
        private int _byzd3;
        private decimal _byzd4;
        private int _mxbh;
        private string _spmc;
        public string DJBH
        {
            set { _djbh = value; }
            get { return _djbh; }
        }
        public int MIBH
        {
            set { _mibh = value; }
            get { return _mibh; }
        }
        public int CXBH
        {
            set { _cxbh = value; }
            get { return _cxbh; }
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
        public int SL
        {
            set { _sl = value; }
            get { return _sl; }
        }
        public string BZ
        {
            set { _bz = value; }
            get { return _bz; }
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
        public int BYZD3
        {
            set { _byzd3 = value; }
            get { return _byzd3; }
        }
        public decimal BYZD4
        {
            set { _byzd4 = value; }
            get { return _byzd4; }
        }
        public int MXBH
        {
            set { _mxbh = value; }
            get { return _mxbh; }
        }
        public string SPMC
        {
            set { _spmc = value; }
            get { return _spmc; }
        }
        #endregion Model
    }
}
