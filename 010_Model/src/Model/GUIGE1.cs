using System;

namespace Model
{
    /// <summary>
    /// 实体类GUIGE1
    /// </summary>
    [Serializable]
    public class GUIGE1
    {
        #region Model
        private string _ggdm;
        private string _ggmc;
        private string _color;
        private string _rgb;
        private string _cmyk;
        private string _byzd1;
        private string _byzd2;
        private int _byzd3;
        private decimal _byzd4;
        public string GGDM
        {
            set { _ggdm = value; }
            get { return _ggdm; }
        }
        public string GGMC
        {
            set { _ggmc = value; }
            get { return _ggmc; }
        }
        public string COLOR
        {
            set { _color = value; }
            get { return _color; }
        }
        public string RGB
        {
            set { _rgb = value; }
            get { return _rgb; }
        }
        public string CMYK
        {
            set { _cmyk = value; }
            get { return _cmyk; }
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
