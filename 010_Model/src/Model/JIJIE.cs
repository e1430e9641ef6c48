using System;

namespace Model
{
    /// <summary>
    /// 实体类JIJIE
    /// </summary>
    [Serializable]
    public class JIJIE
    {
        #region Model
        private string _jjdm;
        private string _jjmc;
        private string _xtmr;
        private string _byzd1;
        private string _byzd2;
        private int _byzd3;
        private decimal _byzd4;
        public string JJDM
        {
            set { _jjdm = value; }
            get { return _jjdm; }
        }
        public string JJMC
        {
            set { _jjmc = value; }
            get { return _jjmc; }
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
