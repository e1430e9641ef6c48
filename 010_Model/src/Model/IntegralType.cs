using System;

namespace Model
{
    /// <summary>
    /// 实体类IntegralType
    /// </summary>
    [Serializable]
    public class IntegralType
    {
        #region Model
        private string _it_name;
        private int _byzd1;
        private int _byzd2;
        private string _byzd3;
        private string _byzd4;
        private int _it_code;
        private int _it_del;
        public string IT_Name
        {
            set { _it_name = value; }
            get { return _it_name; }
        }
        public int BYZD1
        {
            set { _byzd1 = value; }
            get { return _byzd1; }
        }
        public int BYZD2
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
        public int IT_CODE
        {
            set { _it_code = value; }
            get { return _it_code; }
        }
        public int IT_DEl
        {
            set { _it_del = value; }
            get { return _it_del; }
        }
        #endregion Model
    }
}
