using System;

namespace Model
{
    /// <summary>
    /// 实体类CXFAD8MX1
    /// </summary>
    [Serializable]
    public class CXFAD8MX1
    {
        #region Model
        private string _djbh;
        private int _mibh;
        private int _cxbh;
        private string _spdm;
        private string _gg1dm;
        private string _gg2dm;
        private decimal _je;
        private decimal _je1;
        private decimal _je2;
        private decimal _zk;
        private int _sl;
        private string _bz;
        private string _byzd1;
        private string _byzd2;
        private int _byzd3;
        private decimal _byzd4;
        private int _mxbh;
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
        public decimal JE
        {
            set { _je = value; }
            get { return _je; }
        }
        public decimal JE1
        {
            set { _je1 = value; }
            get { return _je1; }
        }
        public decimal JE2
        {
            set { _je2 = value; }
            get { return _je2; }
        }
        public decimal ZK
        {
            set { _zk = value; }
            get { return _zk; }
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
        #endregion Model
    }
}
