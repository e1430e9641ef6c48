/*
 * Declares one part of the partial TB_LMSX: name, description, TB_PATITLE, type and code strings,
 * plus TB_PARENTID and TB_ORDER ints, each a plain get/set. The compiler merges this part with
 * TB_LMSX.cs into one type. The [Serializable] here therefore also covers the fields declared
 * there. A member declared in both parts would not compile.
 */
using System;

namespace Model.TaoBao
{
    /// <summary>
	/// TB_LMSX实体类
	/// </summary>
	[Serializable]
    public partial class TB_LMSX
    {
	    #region Model
		
        private string _tb_name;
        private string _tb_desc;
        private string _tb_patitle;
        /// <summary>
        /// TB_PARENTID is an unchecked int that defaults to 0. It may equal this object's own
        /// TB_ID, which is declared in TB_LMSX.cs.
        /// </summary>
        private int _tb_parentid;
        private string _tb_type;
        private string _tb_code;
        private int _tb_order;
        /// <summary>
        /// 获取或设置 TB_NAME
        /// </summary>
        public string TB_NAME
        {
            get { return _tb_name; }
            set { _tb_name = value; }
        }

        /// <summary>
        /// 获取或设置 TB_DESC
        /// </summary>
        public string TB_DESC
        {
            get { return _tb_desc; }
            set { _tb_desc = value; }
        }

        /// <summary>
        /// 获取或设置 TB_PATITLE
        /// </summary>
        public string TB_PATITLE
        {
            get { return _tb_patitle; }
            set { _tb_patitle = value; }
        }

        /// <summary>
        /// 获取或设置 TB_PARENTID
        /// </summary>
        public int TB_PARENTID
        {
            get { return _tb_parentid; }
            set { _tb_parentid = value; }
        }

        /// <summary>
        /// 获取或设置 TB_TYPE
        /// </summary>
        public string TB_TYPE
        {
            get { return _tb_type; }
            set { _tb_type = value; }
        }

        /// <summary>
        /// 获取或设置 TB_CODE
        /// </summary>
        public string TB_CODE
        {
            get { return _tb_code; }
            set { _tb_code = value; }
        }

        /// <summary>
        /// 获取或设置 TB_ORDER
        /// </summary>
        public int TB_ORDER
        {
            get { return _tb_order; }
            set { _tb_order = value; }
        }
		
		#endregion Model

    }
}
