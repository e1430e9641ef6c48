namespace Model.TaoBao
{
    /// <summary>
	/// TB_BBGUID实体类
	/// </summary>
    public class TB_BBGUID
    {
	    #region Model
		
		/// <summary>
		/// The class is not [Serializable]. Its four int ids read 0 when unset, so a 0 meaning
		/// "none" cannot be told apart from a value never set.
		/// </summary>
		private int _mid;
        private int _tn_id;
        private int _pid;
        private int _td_id;
        /// <summary>
        /// BB_ID is the only id stored as a string. It starts null.
        /// </summary>
        private string _bb_id;
        private string _field1;
        private string _field2;

        public TB_BBGUID()
        { }
	    /// <summary>
        /// 获取或设置 MID
        /// </summary>
        public int MID
        {
            get { return _mid; }
            set { _mid = value; }
        }
	    /// <summary>
        /// 获取或设置 TN_ID
        /// </summary>
        public int TN_ID
        {
            get { return _tn_id; }
            set { _tn_id = value; }
        }

        /// <summary>
        /// 获取或设置 PID
        /// </summary>
        public int PID
        {
            get { return _pid; }
            set { _pid = value; }
        }

        /// <summary>
        /// 获取或设置 TD_ID
        /// </summary>
        public int TD_ID
        {
            get { return _td_id; }
            set { _td_id = value; }
        }

        /// <summary>
        /// 获取或设置 BB_ID
        /// </summary>
        public string BB_ID
        {
            get { return _bb_id; }
            set { _bb_id = value; }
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
