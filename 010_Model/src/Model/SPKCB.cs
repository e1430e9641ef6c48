using System;

namespace Model
{
    /// <summary>
    /// 实体类SPKCB
    /// </summary>
    [Serializable]
    public class SPKCB
    {
        #region Model
        private decimal _sl3;
        private string _ckdm;
        private string _kwdm;
        private string _spdm;
        private string _gg1dm;
        private string _gg2dm;
        private decimal _sl;
        private decimal _sl1;
        private decimal _sl2;
        private decimal _sl4;
        private decimal _sl5;
        private decimal _sl6;
        private decimal _sl7;
        private decimal _sl8;
        private decimal _sl9;
        private decimal _sl10;
        public decimal SL3
        {
            set { _sl3 = value; }
            get { return _sl3; }
        }
        public string CKDM
        {
            set { _ckdm = value; }
            get { return _ckdm; }
        }
        public string KWDM
        {
            set { _kwdm = value; }
            get { return _kwdm; }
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
        public decimal SL
        {
            set { _sl = value; }
            get { return _sl; }
        }
        public decimal SL1
        {
            set { _sl1 = value; }
            get { return _sl1; }
        }
        public decimal SL2
        {
            set { _sl2 = value; }
            get { return _sl2; }
        }
        public decimal SL4
        {
            set { _sl4 = value; }
            get { return _sl4; }
        }
        public decimal SL5
        {
            set { _sl5 = value; }
            get { return _sl5; }
        }
        public decimal SL6
        {
            set { _sl6 = value; }
            get { return _sl6; }
        }
        public decimal SL7
        {
            set { _sl7 = value; }
            get { return _sl7; }
        }
        public decimal SL8
        {
            set { _sl8 = value; }
            get { return _sl8; }
        }
        public decimal SL9
        {
            set { _sl9 = value; }
            get { return _sl9; }
        }
        public decimal SL10
        {
            set { _sl10 = value; }
            get { return _sl10; }
        }
        #endregion Model
    }
}
