using System;

namespace Model.TaoBao
{
    /// <summary>
    /// 实体类TB_GUIGE1
    /// </summary>
    [Serializable]
    public class TB_GUIGE1
    {
        #region Model
        private int _mid;
        private int _tn_id;
        private int _pid;
        private int _gg_id;
        private string _tb_mc;
        private string _tb_id;
        private string _field1;
        private string _field2;
        public int MID
        {
            set { _mid = value; }
            get { return _mid; }
        }
        public int TN_ID
        {
            set { _tn_id = value; }
            get { return _tn_id; }
        }
        public int PID
        {
            set { _pid = value; }
            get { return _pid; }
        }
        public int GG_ID
        {
            set { _gg_id = value; }
            get { return _gg_id; }
        }
        public string TB_MC
        {
            set { _tb_mc = value; }
            get { return _tb_mc; }
        }
        public string TB_ID
        {
            set { _tb_id = value; }
            get { return _tb_id; }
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
