/*
 * Holds one news type as an int id, a name, a string stop flag and an int order, each a plain
 * get/set. The class is [Serializable] and adds no behaviour.
 */
using System;

namespace Model
{
    /// <summary>
	/// NewType实体类
	/// </summary>
	[Serializable]
    public class NewType
    {
	    #region Model
		
		private int _nt_id;
        private string _nt_name;
        /// <summary>
        /// NT_ISSTOP is text that starts as null. A missing flag and an explicit value differ only
        /// by what callers assign.
        /// </summary>
        private string _nt_isstop;
        private int _nt_order;

        public NewType()
        { }
	    /// <summary>
        /// 获取或设置 NT_ID
        /// </summary>
        public int NT_ID
        {
            get { return _nt_id; }
            set { _nt_id = value; }
        }

        /// <summary>
        /// 获取或设置 NT_NAME
        /// </summary>
        public string NT_NAME
        {
            get { return _nt_name; }
            set { _nt_name = value; }
        }

        /// <summary>
        /// 获取或设置 NT_ISSTOP
        /// </summary>
        public string NT_ISSTOP
        {
            get { return _nt_isstop; }
            set { _nt_isstop = value; }
        }

        /// <summary>
        /// 获取或设置 NT_ORDER
        /// </summary>
        public int NT_ORDER
        {
            get { return _nt_order; }
            set { _nt_order = value; }
        }
		
		#endregion Model

    }
}
