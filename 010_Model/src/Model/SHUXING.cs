/*
 * Holds one SHUXING record of an int id, a name, a table-name text, an int ISDEL flag and a
 * remark, each a plain get/set. The class is [Serializable].
 */
using System;

namespace Model
{
    /// <summary>
	/// SHUXING实体类
	/// </summary>
	[Serializable]
    public class SHUXING
    {
	    #region Model

        private int _sx_id;
        private string _sx_mc;
        /// <summary>
        /// SX_TABLE is free text. The class neither checks that it names an existing table nor
        /// restricts its characters.
        /// </summary>
        private string _sx_table;
        /// <summary>
        /// ISDEL defaults to 0 and accepts any int.
        /// </summary>
        private int _isdel;
        private string _remark;

        public SHUXING()
        { }
	    /// <summary>
        /// 获取或设置 SX_ID
        /// </summary>
        public int SX_ID
        {
            get { return _sx_id; }
            set { _sx_id = value; }
        }

        /// <summary>
        /// 获取或设置 SX_MC
        /// </summary>
        public string SX_MC
        {
            get { return _sx_mc; }
            set { _sx_mc = value; }
        }

        /// <summary>
        /// 获取或设置 SX_TABLE
        /// </summary>
        public string SX_TABLE
        {
            get { return _sx_table; }
            set { _sx_table = value; }
        }

        /// <summary>
        /// 获取或设置 ISDEL
        /// </summary>
        public int ISDEL
        {
            get { return _isdel; }
            set { _isdel = value; }
        }

        /// <summary>
        /// 获取或设置 REMARK
        /// </summary>
        public string REMARK
        {
            get { return _remark; }
            set { _remark = value; }
        }
		
		#endregion Model

    }
}
