using System;

namespace Model.TaoBao
{
    /// <summary>
    /// 实体类TB_XSJRD_MJ
    /// </summary>
    [Serializable]
    public class TB_XSJRD_MJ
    {
        #region Model
        private int _mid;
        private int _pid;
        private int _tn_id;
        private string _mj;
        private string _sex;
        private decimal _mjxy;
        private int _buyer_level;
        private int _buyer_score;
        private int _seller_level;
        private int _seller_score;
        private string _dq;
        private string _shr;
        private string _dz;
        private DateTime _zcsj;
        private DateTime _zjdl;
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
        public string MJ
        {
            set { _mj = value; }
            get { return _mj; }
        }
        public string SEX
        {
            set { _sex = value; }
            get { return _sex; }
        }
        public decimal MJXY
        {
            set { _mjxy = value; }
            get { return _mjxy; }
        }
        public int buyer_level
        {
            set { _buyer_level = value; }
            get { return _buyer_level; }
        }
        public int buyer_score
        {
            set { _buyer_score = value; }
            get { return _buyer_score; }
        }
        public int seller_level
        {
            set { _seller_level = value; }
            get { return _seller_level; }
        }
        public int seller_score
        {
            set { _seller_score = value; }
            get { return _seller_score; }
        }
        public string DQ
        {
            set { _dq = value; }
            get { return _dq; }
        }
        public string SHR
        {
            set { _shr = value; }
            get { return _shr; }
        }
        public string DZ
        {
            set { _dz = value; }
            get { return _dz; }
        }
        public DateTime ZCSJ
        {
            set { _zcsj = value; }
            get { return _zcsj; }
        }
        public DateTime ZJDL
        {
            set { _zjdl = value; }
            get { return _zjdl; }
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
