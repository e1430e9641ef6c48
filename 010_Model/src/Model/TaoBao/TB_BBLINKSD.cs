using System;

namespace Model.TaoBao
{
    /// <summary>
    /// 实体类TB_BBLINKSD
    /// </summary>
    [Serializable]
    public class TB_BBLINKSD
    {
        #region Model
        private int _mid;
        private int _pid;
        private int _tn_id;
        private int _td_id;
        private string _field1;
        private string _field2;
        public int MID
        {
            set { _mid = value; }
            get { return _mid; }
        }
        public int PID
        {
            set { _pid = value; }
            get { return _pid; }
        }
        public int TN_ID
        {
            set { _tn_id = value; }
            get { return _tn_id; }
        }
        public int TD_ID
        {
            set { _td_id = value; }
            get { return _td_id; }
        }
        public string field1
        {
            set { _field1 = value; }
            get { return _field1; }
        }
        public string field2
        {
            set { _field2 = value; }
            get { return _field2; }
        }
        #endregion Model
    }
}
