/*
 * Declares the partial, [Serializable] TB_ZTLB_131v8, each member a plain get/set: ints ID, KH_ID,
 * ZH_ZTLX, TYPE, STATE and UPLOADSTATE; a byte array XML_CONTENT; strings RULE and ISEXCELPAY; and
 * a decimal RATE. Binary serialization writes every private field of the type, whether or not a
 * property exposes it.
 */
using System;

namespace Model.TaoBao
{
    /// <summary>
	/// TB_ZTLB_131v8实体类
	/// </summary>
	[Serializable]
    public partial class TB_ZTLB_131v8
    {
        #region Model

        private int _id;
        private int _kh_id;
        private int _zh_ztlx;
        private int _type;
        /// <summary>
        /// XML_CONTENT returns the same array that was set, not a copy. Changing its bytes through
        /// either reference changes this object's content, and it is null until assigned.
        /// </summary>
        private byte[] _xml_content;
        /// <summary>
        /// STATE and UPLOADSTATE are unchecked ints starting at 0.
        /// </summary>
        private int _state;
        private int _uploadstate;
        private string _rule;
        /// <summary>
        /// RATE is stored as given and the class fixes no scale, so 0.05 and 5 are both accepted.
        /// </summary>
        private decimal _rate;
        private string _isexcelpay;
        private string _pwd;
        private string _tbnick;
        private string _traner_id;
        /// <summary>
        /// 获取或设置 ID
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 获取或设置 KH_ID
        /// </summary>
        public int KH_ID
        {
            get { return _kh_id; }
            set { _kh_id = value; }
        }

        /// <summary>
        /// 获取或设置 ZH_ZTLX
        /// </summary>
        public int ZH_ZTLX
        {
            get { return _zh_ztlx; }
            set { _zh_ztlx = value; }
        }

        /// <summary>
        /// 获取或设置 TYPE
        /// </summary>
        public int TYPE
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// 获取或设置 XML_CONTENT
        /// </summary>
        public byte[] XML_CONTENT
        {
            get { return _xml_content; }
            set { _xml_content = value; }
        }

        /// <summary>
        /// 获取或设置 STATE
        /// </summary>
        public int STATE
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// 获取或设置 UPLOADSTATE
        /// </summary>
        public int UPLOADSTATE
        {
            get { return _uploadstate; }
            set { _uploadstate = value; }
        }

        /// <summary>
        /// 获取或设置 RULE
        /// </summary>
        public string RULE
        {
            get { return _rule; }
            set { _rule = value; }
        }

        /// <summary>
        /// 获取或设置 RATE
        /// </summary>
        public decimal RATE
        {
            get { return _rate; }
            set { _rate = value; }
        }

        /// <summary>
        /// 获取或设置 ISEXCELPAY
        /// </summary>
        public string ISEXCELPAY
        {
            get { return _isexcelpay; }
            set { _isexcelpay = value; }
        }

		#endregion Model

    }
}
