using System;

namespace Model
{
    /// <summary>
    /// 实体类DANWEI
    /// </summary>
    [Serializable]
    public class DANWEI
    {
        #region Model
        private string _dwdm;
        private string _dwmc;
        private string _byzd1;
        private string _byzd2;
        private int _byzd3;
        private decimal _byzd4;
        public string DWDM
        {
            set { _dwdm = value; }
            get { return _dwdm; }
        }
        public string DWMC
        {
            set { _dwmc = value; }
            get { return _dwmc; }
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
