/*
 * Holds one record of six int values (MID, PID, TN_ID, LAYER, TB_ID and PARENTID), three strings
 * and two spare strings. Each value is stored and returned unchanged through its property. Unset
 * ints read 0 and unset strings read null.
 */
using System.Data.SqlClient;
using Model;
namespace Model.TaoBao
{
    /// <summary>
    /// Model:TB_DIQU
    /// </summary>
    public class TB_DIQU
    {
        #region Model
        private int _mid;
        private int _pid;
        private int _tn_id;
        private int _layer;
        private string _arrange;
        private string _dqdm;
        private string _dqmc;
        private int _tb_id;
        /// <summary>
        /// Because this is an int, it can never be null. An unassigned value reads 0, so 0 is
        /// indistinguishable from a parent id deliberately set to 0.
        /// </summary>
        private int _parentid;
        private string _field1;
        private string _field2;
        /// <summary>
        /// Sets nothing, so every field keeps its default.
        /// </summary>
        public TB_DIQU()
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
        public string DQDM
        {
            set { _dqdm = value; }
            get { return _dqdm; }
        }
        public string DQMC
        {
            set { _dqmc = value; }
            get { return _dqmc; }
        }
        public int TB_ID
        {
            set { _tb_id = value; }
            get { return _tb_id; }
        }
        public int PARENTID
        {
            set { _parentid = value; }
            get { return _parentid; }
        }
        /// <summary>
        /// field1 and field2 are lower case, unlike every other property here. Code that matches
        /// properties to columns by name must use this spelling.
        /// </summary>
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
