using System;

namespace Model
{
    /// <summary>
    /// 实体类SubStance
    /// </summary>
    [Serializable]
    public class SubStance
    {
        #region Model
        private string _traner_code;
        private string _stance_name;
        private decimal _top;
        private decimal _left;
        private decimal _width;
        private decimal _heigth;
        private string _text;
        public string TRANER_CODE
        {
            set { _traner_code = value; }
            get { return _traner_code; }
        }
        public string STANCE_Name
        {
            set { _stance_name = value; }
            get { return _stance_name; }
        }
        public decimal Top
        {
            set { _top = value; }
            get { return _top; }
        }
        public decimal Left
        {
            set { _left = value; }
            get { return _left; }
        }
        public decimal Width
        {
            set { _width = value; }
            get { return _width; }
        }
        public decimal Heigth
        {
            set { _heigth = value; }
            get { return _heigth; }
        }
        public string Text
        {
            set { _text = value; }
            get { return _text; }
        }
        #endregion Model
    }
}
