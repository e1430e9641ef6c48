/*
 * Holds one record of twelve values, seven ints and five strings, each kept in a private field
 * behind a plain get/set property that stores and returns the value unchanged. No member validates
 * input or relates one value to another, so any consistency among them is left to the code that
 * fills the object. The class is serializable and partial, so other parts may add members.
 */
using System;

namespace Model.TaoBao
{
    /// <summary>
    /// TB_LEIMU:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public partial class TB_LEIMU
    {
        public TB_LEIMU()
        { }
        #region Model
        /// <summary>
        /// Int fields read as 0 and string fields read as null until they are set.
        /// </summary>
        private int _mid;
        private int _pid;
        private int _tn_id;
        private int _layer;
        private string _arrange;
        private string _lmdm;
        private string _lmmc;
        private int _tb_id;
        /// <summary>
        /// Because this is stored as an int, any value is accepted, not only 0 and 1.
        /// </summary>
        private int _isleaf;
        /// <summary>
        /// Nothing checks that this matches the MID of another record.
        /// </summary>
        private int _parentid;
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
        public int LAYER
        {
            set { _layer = value; }
            get { return _layer; }
        }
        public string ARRANGE
        {
            set { _arrange = value; }
            get { return _arrange; }
        }
        public string LMDM
        {
            set { _lmdm = value; }
            get { return _lmdm; }
        }
        public string LMMC
        {
            set { _lmmc = value; }
            get { return _lmmc; }
        }
        public int TB_ID
        {
            set { _tb_id = value; }
            get { return _tb_id; }
        }
        public int ISLEAF
        {
            set { _isleaf = value; }
            get { return _isleaf; }
        }
        public int PARENTID
        {
            set { _parentid = value; }
            get { return _parentid; }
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
