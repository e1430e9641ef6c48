/*
 * Holds one TB_LMSX_NR record with the same eight members, names and types as the TB_LMSX part in
 * TB_LMSX.cs, each a plain get/set. Unlike TB_LMSX it is neither partial nor [Serializable].
 * Nothing here converts between the two types.
 */
namespace Model.TaoBao
{
    /// <summary>
	/// TB_LMSX_NR实体类
	/// </summary>
    public class TB_LMSX_NR
    {
	    #region Model
		
		private int _mid;
        private int _pid;
        /// <summary>
        /// TN_ID and TB_ID are both ints that default to 0. Nothing checks that they match existing
        /// rows.
        /// </summary>
        private int _tn_id;
        /// <summary>
        /// SXMC is free text with no length or uniqueness check.
        /// </summary>
        private string _sxmc;
        private int _tb_id;
        private string _bz;
        private string _field1;
        private string _field2;
        public TB_LMSX_NR()
        { }
        
        /// <summary>
        /// 自增
        /// </summary>
        public int MID
        {
            get { return _mid; }
            set { _mid = value; }
        }

        /// <summary>
        /// 父ID
        /// </summary>
        public int PID
        {
            get { return _pid; }
            set { _pid = value; }
        }

        /// <summary>
        /// 对应TB_ZTLB_131V8_NEW中的ID
        /// </summary>
        public int TN_ID
        {
            get { return _tn_id; }
            set { _tn_id = value; }
        }

        /// <summary>
        /// 获取或设置 SXMC
        /// </summary>
        public string SXMC
        {
            get { return _sxmc; }
            set { _sxmc = value; }
        }

        /// <summary>
        /// 获取或设置 TB_ID
        /// </summary>
        public int TB_ID
        {
            get { return _tb_id; }
            set { _tb_id = value; }
        }

        /// <summary>
        /// 获取或设置 BZ
        /// </summary>
        public string BZ
        {
            get { return _bz; }
            set { _bz = value; }
        }

        /// <summary>
        /// 获取或设置 field1
        /// </summary>
        public string field1
        {
            get { return _field1; }
            set { _field1 = value; }
        }

        /// <summary>
        /// 获取或设置 field2
        /// </summary>
        public string field2
        {
            get { return _field2; }
            set { _field2 = value; }
        }		
		#endregion Model

    }
}
