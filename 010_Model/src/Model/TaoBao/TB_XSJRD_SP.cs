using System;

namespace Model.TaoBao
{
    /// <summary>
    /// 实体类TB_XSJRD_SP
    /// </summary>
    [Serializable]
    public class TB_XSJRD_SP
    {
        #region Model
        private int _mid;
        private string _bb_id;
        private int _sp_id;
        private string _spdm;
        private string _spmc;
        private int _gg1_id;
        private string _gg1dm;
        private string _gg1mc;
        private int _gg2_id;
        private string _gg2dm;
        private string _gg2mc;
        private int _sl;
        private decimal _dj;
        private decimal _je;
        private string _ms;
        private string _bz;
        private string _picpath;
        private string _field1;
        private string _field2;
        private int _pid;
        private int _tn_id;
        public int MID
        {
            set { _mid = value; }
            get { return _mid; }
        }
        public string BB_ID
        {
            set { _bb_id = value; }
            get { return _bb_id; }
        }
        public int SP_ID
        {
            set { _sp_id = value; }
            get { return _sp_id; }
        }
        public string SPDM
        {
            set { _spdm = value; }
            get { return _spdm; }
        }
        public string SPMC
        {
            set { _spmc = value; }
            get { return _spmc; }
        }
        public int GG1_ID
        {
            set { _gg1_id = value; }
            get { return _gg1_id; }
        }
        public string GG1DM
        {
            set { _gg1dm = value; }
            get { return _gg1dm; }
        }
        public string GG1MC
        {
            set { _gg1mc = value; }
            get { return _gg1mc; }
        }
        public int GG2_ID
        {
            set { _gg2_id = value; }
            get { return _gg2_id; }
        }
        public string GG2DM
        {
            set { _gg2dm = value; }
            get { return _gg2dm; }
        }
        public string GG2MC
        {
            set { _gg2mc = value; }
            get { return _gg2mc; }
        }
        public int SL
        {
            set { _sl = value; }
            get { return _sl; }
        }
        public decimal DJ
        {
            set { _dj = value; }
            get { return _dj; }
        }
        public decimal JE
        {
            set { _je = value; }
            get { return _je; }
        }
        public string MS
        {
            set { _ms = value; }
            get { return _ms; }
        }
        public string BZ
        {
            set { _bz = value; }
            get { return _bz; }
        }
        public string PICPATH
        {
            set { _picpath = value; }
            get { return _picpath; }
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
        #endregion Model
    }
}
