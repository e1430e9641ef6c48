using System;

namespace Model
{
    /// <summary>
    /// 实体类SHANGPIN
    /// </summary>
    [Serializable]
    public class SHANGPIN
    {
        #region Model
        private string _spdm;
        private string _spmc;
        private string _zjf;
        private string _dwmc;
        private string _fjsx1;
        private string _fjsx2;
        private string _fjsx3;
        private string _fjsx4;
        private string _fjsx5;
        private string _fjsx6;
        private string _pic;
        private string _bzdw;
        private string _sptm;
        private string _bzhu;
        private string _tzsy;
        private string _byzd1;
        private string _byzd2;
        private string _byzd3;
        private string _byzd4;
        private string _byzd5;
        private string _byzd6;
        private string _byzd7;
        private int _byzd8;
        private int _byzd9;
        private int _byzd10;
        private decimal _byzd11;
        private decimal _byzd12;
        private decimal _byzd13;
        private DateTime _byzd14;
        private DateTime _byzd15;
        private decimal _bzjj;
        private decimal _jj1;
        private decimal _jj2;
        private decimal _bzsj;
        private decimal _sj1;
        private decimal _sj2;
        private decimal _sj3;
        private decimal _sj4;
        private int _bzsl;
        private decimal _kcsl;
        private decimal _cbje;
        public string SPDM
        {
            set { _spdm = value; }
            get { return _spdm; }
        }
        public string SPMC
        {
            set { _spmc = value; }
            get { return _spmc; }
        }
        public string ZJF
        {
            set { _zjf = value; }
            get { return _zjf; }
        }
        public string DWMC
        {
            set { _dwmc = value; }
            get { return _dwmc; }
        }
        public string FJSX1
        {
            set { _fjsx1 = value; }
            get { return _fjsx1; }
        }
        public string FJSX2
        {
            set { _fjsx2 = value; }
            get { return _fjsx2; }
        }
        public string FJSX3
        {
            set { _fjsx3 = value; }
            get { return _fjsx3; }
        }
        public string FJSX4
        {
            set { _fjsx4 = value; }
            get { return _fjsx4; }
        }
        public string FJSX5
        {
            set { _fjsx5 = value; }
            get { return _fjsx5; }
        }
        public string FJSX6
        {
            set { _fjsx6 = value; }
            get { return _fjsx6; }
        }
        public string PIC
        {
            set { _pic = value; }
            get { return _pic; }
        }
        public string BZDW
        {
            set { _bzdw = value; }
            get { return _bzdw; }
        }
        public string SPTM
        {
            set { _sptm = value; }
            get { return _sptm; }
        }
        public string BZHU
        {
            set { _bzhu = value; }
            get { return _bzhu; }
        }
        public string TZSY
        {
            set { _tzsy = value; }
            get { return _tzsy; }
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
        public string BYZD3
        {
            set { _byzd3 = value; }
            get { return _byzd3; }
        }
        public string BYZD4
        {
            set { _byzd4 = value; }
            get { return _byzd4; }
        }
        public string BYZD5
        {
            set { _byzd5 = value; }
            get { return _byzd5; }
        }
        public string BYZD6
        {
            set { _byzd6 = value; }
            get { return _byzd6; }
        }
        public string BYZD7
        {
            set { _byzd7 = value; }
            get { return _byzd7; }
        }
        public int BYZD8
        {
            set { _byzd8 = value; }
            get { return _byzd8; }
        }
        public int BYZD9
        {
            set { _byzd9 = value; }
            get { return _byzd9; }
        }
        public int BYZD10
        {
            set { _byzd10 = value; }
            get { return _byzd10; }
        }
        public decimal BYZD11
        {
            set { _byzd11 = value; }
            get { return _byzd11; }
        }
        public decimal BYZD12
        {
            set { _byzd12 = value; }
            get { return _byzd12; }
        }
        public decimal BYZD13
        {
            set { _byzd13 = value; }
            get { return _byzd13; }
        }
        public DateTime BYZD14
        {
            set { _byzd14 = value; }
            get { return _byzd14; }
        }
        public DateTime BYZD15
        {
            set { _byzd15 = value; }
            get { return _byzd15; }
        }
        public decimal BZJJ
        {
            set { _bzjj = value; }
            get { return _bzjj; }
        }
        public decimal JJ1
        {
            set { _jj1 = value; }
            get { return _jj1; }
        }
        public decimal JJ2
        {
            set { _jj2 = value; }
            get { return _jj2; }
        }
        public decimal BZSJ
        {
            set { _bzsj = value; }
            get { return _bzsj; }
        }
        public decimal SJ1
        {
            set { _sj1 = value; }
            get { return _sj1; }
        }
        public decimal SJ2
        {
            set { _sj2 = value; }
            get { return _sj2; }
        }
        public decimal SJ3
        {
            set { _sj3 = value; }
            get { return _sj3; }
        }
        public decimal SJ4
        {
            set { _sj4 = value; }
            get { return _sj4; }
        }
        public int BZSL
        {
            set { _bzsl = value; }
            get { return _bzsl; }
        }
        public decimal KCSL
        {
            set { _kcsl = value; }
            get { return _kcsl; }
        }
        public decimal CBJE
        {
            set { _cbje = value; }
            get { return _cbje; }
        }
        #endregion Model
    }
}
