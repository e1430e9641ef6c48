using System;
using System.Data;

namespace Model
{
    /// <summary>
    /// 实体类RECORDQUESTION
    /// </summary>
    [Serializable]
    public class RECORDQUESTION
    {
        #region Model
        private string _question;
        private int _callrecordid;
        private int _byzd1;
        private int _byzd2;
        private string _byzd3;
        private string _byzd4;
        private int _id;
        private string _title;
        private string _answer;
        public string Question
        {
            set { _question = value; }
            get { return _question; }
        }
        public int CallRecordId
        {
            set { _callrecordid = value; }
            get { return _callrecordid; }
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
        public string Title
        {
            set { _title = value; }
            get { return _title; }
        }
        public string Answer
        {
            set { _answer = value; }
            get { return _answer; }
        }

        public void Load(DataRow dr)
        {
            DataColumnCollection table = dr.Table.Columns;

            if (table.Contains("question"))
            {
                _question = SiteCommon.Common.GetString(dr["question"]);
            }
            if (table.Contains("callrecordid"))
            {
                _callrecordid = SiteCommon.Common.GetInt(dr["callrecordid"]);
            }
            if (table.Contains("byzd1"))
            {
                _byzd1 = SiteCommon.Common.GetInt(dr["byzd1"]);
            }
            if (table.Contains("byzd2"))
            {
                _byzd2 = SiteCommon.Common.GetInt(dr["byzd2"]);
            }
            if (table.Contains("byzd3"))
            {
                _byzd3 = SiteCommon.Common.GetString(dr["byzd3"]);
            }
            if (table.Contains("byzd4"))
            {
                _byzd4 = SiteCommon.Common.GetString(dr["byzd4"]);
            }
            if (table.Contains("id"))
            {
                _id = SiteCommon.Common.GetInt(dr["id"]);
            }
            if (table.Contains("title"))
            {
                _title = SiteCommon.Common.GetString(dr["title"]);
            }
            if (table.Contains("answer"))
            {
                _answer = SiteCommon.Common.GetString(dr["answer"]);
            }
        }
        #endregion Model
    }
}
