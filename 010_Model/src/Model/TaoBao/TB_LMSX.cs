/*
 * Declares the other part of the partial TB_LMSX: MID, PID, TN_ID, SXMC, TB_ID, BZ and two spare
 * strings, each a plain get/set. It also holds the type's only constructor, which leaves every
 * field at its default, including those of the Tree part. These members match TB_LMSX_NR by name
 * and type.
 */
using System.Data.SqlClient;
using Model;
namespace Model.TaoBao
{
    /// <summary>
    /// Model:TB_LMSX
    /// </summary>
    public partial class TB_LMSX
    {
        #region Model
        private int _mid;
        private int _pid;
        private int _tn_id;
        private string _sxmc;
        private int _tb_id;
        private string _bz;
        private string _field1;
        private string _field2;
        public TB_LMSX()
        { }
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
        public string SXMC
        {
            set { _sxmc = value; }
            get { return _sxmc; }
        }
        /// <summary>
        /// TB_ID lives here while TB_PARENTID lives in the Tree part. Both are ints that the class
        /// never compares.
        /// </summary>
        public int TB_ID
        {
            set { _tb_id = value; }
            get { return _tb_id; }
        }
        public string BZ
        {
            set { _bz = value; }
            get { return _bz; }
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
