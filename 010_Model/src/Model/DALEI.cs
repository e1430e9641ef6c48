using System;

namespace Model
{
    /// <summary>
    /// 实体类DALEI
    /// </summary>
    [Serializable]
    public class DALEI
    {
        #region Model
        private string _dldm;
        private string _dlmc;
        private string _xtmr;
        private string _byzd1;
        private string _byzd2;
        private int _byzd3;
        private decimal _byzd4;
        public string DLDM
        {
            set { _dldm = value; }
            get { return _dldm; }
        }
        public string DLMC
        {
            set { _dlmc = value; }
            get { return _dlmc; }
        }
        public string XTMR
        {
            set { _xtmr = value; }
            get { return _xtmr; }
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
        #endregion Model
    }
}
