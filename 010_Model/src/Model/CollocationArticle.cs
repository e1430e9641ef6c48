using System;

namespace Model
{
    /// <summary>
    /// 实体类CollocationArticle
    /// </summary>
    [Serializable]
    public class CollocationArticle
    {
        #region Model
        private string _articleid;
        private string _articletypeid;
        private string _title;
        private string _content;
        private DateTime _createdate;
        private int _clickcount;
        private int _byzd1;
        private int _byzd2;
        private string _byzd3;
        private string _byzd4;
        private int _isdel;
        public string ArticleID
        {
            set { _articleid = value; }
            get { return _articleid; }
        }
        public string ArticleTypeId
        {
            set { _articletypeid = value; }
            get { return _articletypeid; }
        }
        public string Title
        {
            set { _title = value; }
            get { return _title; }
        }
        public string Content
        {
            set { _content = value; }
            get { return _content; }
        }
        public DateTime CreateDate
        {
            set { _createdate = value; }
            get { return _createdate; }
        }
        public int ClickCount
        {
            set { _clickcount = value; }
            get { return _clickcount; }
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
        public int IsDel
        {
            set { _isdel = value; }
            get { return _isdel; }
        }
        #endregion Model
    }
}
