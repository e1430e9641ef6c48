using System;

namespace Model
{
    /// <summary>
    /// 实体类GROUP1
    /// </summary>
    [Serializable]
    public class GROUP1
    {
        #region Model
        private string _gpdm;
        private string _gpmc;
        private string _byzd1;
        private string _byzd2;
        private int _byzd3;
        private decimal _byzd4;
        public string GPDM
        {
            set { _gpdm = value; }
            get { return _gpdm; }
        }
        public string GPMC
        {
            set { _gpmc = value; }
            get { return _gpmc; }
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
