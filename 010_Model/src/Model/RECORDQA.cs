using System;

namespace Model
{
    /// <summary>
    /// 实体类RECORDQA
    /// </summary>
    [Serializable]
    public class RECORDQA
    {
        #region Model
        private int _recordid;
        private int _questionid;
        private string _apply;
        private int _byzd1;
        private int _byzd2;
        private string _byzd3;
        private string _byzd4;
        private int _id;
        private int _isdel;
        public int RECORDID
        {
            set { _recordid = value; }
            get { return _recordid; }
        }
        public int QuestionID
        {
            set { _questionid = value; }
            get { return _questionid; }
        }
        public string APPLY
        {
            set { _apply = value; }
            get { return _apply; }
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
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        public int ISDEL
        {
            set { _isdel = value; }
            get { return _isdel; }
        }
        #endregion Model
    }
}
