/*
 * Holds one TB_SHANGDIAN record through plain get/set pairs: ints MID, PID, TN_ID and KH_ID, then
 * TBZH, TBNC, PWD, BZ, DDLY and two spare strings. It shares TBZH, TBNC, PWD, BZ and DDLY with
 * TB_KHXX_JD by name and type. It adds the spare fields and has no name or join date. The class is
 * [Serializable].
 */
using System;

namespace Model.TaoBao
{
    /// <summary>
	/// TB_SHANGDIAN实体类
	/// </summary>
	[Serializable]
    public class TB_SHANGDIAN
    {
	    #region Model
		
		private int _mid;
        private int _pid;
        private int _tn_id;
        /// <summary>
        /// Any int is accepted and 0 is the starting value, so an unassigned KH_ID looks the same
        /// as one set to 0.
        /// </summary>
        private int _kh_id;
        /// <summary>
        /// TBZH and TBNC are separate strings; changing one leaves the other untouched.
        /// </summary>
        private string _tbzh;
        private string _tbnc;
        /// <summary>
        /// PWD is kept as the exact assigned text; nothing here alters it.
        /// </summary>
        private string _pwd;
        private string _bz;
        /// <summary>
        /// DDLY is free text; the class does not restrict its values.
        /// </summary>
        private string _ddly;
        private string _field1;
        private string _field2;
        public TB_SHANGDIAN()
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
        /// 客户ID，淘宝店铺归属的客户
        /// </summary>
        public int KH_ID
        {
            get { return _kh_id; }
            set { _kh_id = value; }
        }

        /// <summary>
        /// 淘宝账号
        /// </summary>
        public string TBZH
        {
            get { return _tbzh; }
            set { _tbzh = value; }
        }

        /// <summary>
        /// 淘宝店铺昵称
        /// </summary>
        public string TBNC
        {
            get { return _tbnc; }
            set { _tbnc = value; }
        }
        /// <summary>
        /// 获取或设置 PWD
        /// </summary>
        public string PWD
        {
            get { return _pwd; }
            set { _pwd = value; }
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
        /// 获取或设置 DDLY
        /// </summary>
        public string DDLY
        {
            get { return _ddly; }
            set { _ddly = value; }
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
