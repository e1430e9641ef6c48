/*
 * Holds one TB_ZTXX_JD record of ints ZTXX_ID and ZTXX_PID, a byte array of detail data and two
 * decimals, each a plain get/set. The class is [Serializable] and uses a compiler-supplied
 * constructor.
 */
using System;

namespace Model.TaoBao
{
    /// <summary>
	/// TB_ZTXX_JD实体类
	/// </summary>
	[Serializable]
    public class TB_ZTXX_JD
    {
	    #region Model
		
		private int _ztxx_id;
        private int _ztxx_pid;
        /// <summary>
        /// The getter hands back the stored array itself, so edits made through any reference
        /// change this object. It is null until set.
        /// </summary>
        private byte[] _ztxx_detailxx;
        /// <summary>
        /// ZTXX_FS is not derived from ZTXX_RATE; the two decimals are stored independently.
        /// </summary>
        private decimal _ztxx_fs;
        private decimal _ztxx_rate;
	    /// <summary>
        /// 对应TB_ZTLB_131V8_NEW的ID
        /// </summary>
        public int ZTXX_ID
        {
            get { return _ztxx_id; }
            set { _ztxx_id = value; }
        }

        /// <summary>
        /// 父ID
        /// </summary>
        public int ZTXX_PID
        {
            get { return _ztxx_pid; }
            set { _ztxx_pid = value; }
        }

        /// <summary>
        /// 明细信息xml格式
        /// </summary>
        public byte[] ZTXX_DETAILXX
        {
            get { return _ztxx_detailxx; }
            set { _ztxx_detailxx = value; }
        }

        /// <summary>
        /// 返利金额
        /// </summary>
        public decimal ZTXX_FS
        {
            get { return _ztxx_fs; }
            set { _ztxx_fs = value; }
        }

        /// <summary>
        /// 返利比率
        /// </summary>
        public decimal ZTXX_RATE
        {
            get { return _ztxx_rate; }
            set { _ztxx_rate = value; }
        }
		#endregion Model

    }
}
