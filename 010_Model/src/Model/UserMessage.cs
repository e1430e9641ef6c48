using System;

namespace Model
{
    /// <summary>
    /// 实体类UserMessage
    /// </summary>
    [Serializable]
    public class UserMessage
    {
        #region Model
        private string _userid;
        private string _title;
        private string _messagecontent;
        private string _goodsid;
        private string _userip;
        private int _showflag;
        private string _backcontent;
        private DateTime _addtime;
        private DateTime _rp_datetime;
        private decimal _addjf;
        private string _byzd1;
        private string _byzd2;
        private int _byzd3;
        private int _byzd4;
        private int _messageid;
        private string _replayuser;
        public string UserId
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public string Title
        {
            set { _title = value; }
            get { return _title; }
        }
        public string MessageContent
        {
            set { _messagecontent = value; }
            get { return _messagecontent; }
        }
        public string GoodsId
        {
            set { _goodsid = value; }
            get { return _goodsid; }
        }
        public string UserIP
        {
            set { _userip = value; }
            get { return _userip; }
        }
        public int ShowFlag
        {
            set { _showflag = value; }
            get { return _showflag; }
        }
        public string BackContent
        {
            set { _backcontent = value; }
            get { return _backcontent; }
        }
        public DateTime AddTime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        public DateTime RP_Datetime
        {
            set { _rp_datetime = value; }
            get { return _rp_datetime; }
        }
        public decimal AddJF
        {
            set { _addjf = value; }
            get { return _addjf; }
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
        public int BYZD4
        {
            set { _byzd4 = value; }
            get { return _byzd4; }
        }
        public int MessageId
        {
            set { _messageid = value; }
            get { return _messageid; }
        }
        public string Replayuser
        {
            set { _replayuser = value; }
            get { return _replayuser; }
        }
        #endregion Model
    }
}
