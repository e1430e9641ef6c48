/*
 * Holds one news item as ten plain properties: id, type and order as ints; type name, title and
 * body as strings; three string flag fields; and an add time. Being [Serializable], an instance
 * can be binary-serialized field by field. The class neither keeps NEW_TYPE and NEW_TYPENAME
 * consistent nor interprets the flag texts.
 */
using System;

namespace Model
{
    /// <summary>
	/// NEWS实体类
	/// </summary>
	[Serializable]
    public class NEWS
    {
	    #region Model
		
		private int _new_id;
        private int _new_type;
        private string _new_typename;
        private string _new_title;
        private string _new_content;
        /// <summary>
        /// NEW_ISTOP, NEW_ISINDEX and NEW_ISDEL are strings, not bools. Callers that use different
        /// texts for the same state will not match under ordinal comparison, and null is the
        /// starting value.
        /// </summary>
        private string _new_istop;
        private string _new_isindex;
        /// <summary>
        /// Reads DateTime.MinValue until set. The class does not stamp the current time when an
        /// instance is created.
        /// </summary>
        private DateTime _new_addtime;
        private string _new_isdel;
        /// <summary>
        /// A plain int with default 0. No ordering or uniqueness is applied here, so several items
        /// may share the same NEW_ORDER value.
        /// </summary>
        private int _new_order;
        public NEWS()
        { }
	    /// <summary>
        /// 获取或设置 NEW_ID
        /// </summary>
        public int NEW_ID
        {
            get { return _new_id; }
            set { _new_id = value; }
        }

        /// <summary>
        /// 获取或设置 NEW_TYPE
        /// </summary>
        public int NEW_TYPE
        {
            get { return _new_type; }
            set { _new_type = value; }
        }

        /// <summary>
        /// 获取或设置 NEW_TYPENAME
        /// </summary>
        public string NEW_TYPENAME
        {
            get { return _new_typename; }
            set { _new_typename = value; }
        }

        /// <summary>
        /// 获取或设置 NEW_TITLE
        /// </summary>
        public string NEW_TITLE
        {
            get { return _new_title; }
            set { _new_title = value; }
        }

        /// <summary>
        /// 获取或设置 NEW_CONTENT
        /// </summary>
        public string NEW_CONTENT
        {
            get { return _new_content; }
            set { _new_content = value; }
        }

        /// <summary>
        /// 获取或设置 NEW_ISTOP
        /// </summary>
        public string NEW_ISTOP
        {
            get { return _new_istop; }
            set { _new_istop = value; }
        }

        /// <summary>
        /// 获取或设置 NEW_ISINDEX
        /// </summary>
        public string NEW_ISINDEX
        {
            get { return _new_isindex; }
            set { _new_isindex = value; }
        }

        /// <summary>
        /// 获取或设置 NEW_ADDTIME
        /// </summary>
        public DateTime NEW_ADDTIME
        {
            get { return _new_addtime; }
            set { _new_addtime = value; }
        }

        /// <summary>
        /// 获取或设置 NEW_ISDEL
        /// </summary>
        public string NEW_ISDEL
        {
            get { return _new_isdel; }
            set { _new_isdel = value; }
        }

        /// <summary>
        /// 获取或设置 NEW_ORDER
        /// </summary>
        public int NEW_ORDER
        {
            get { return _new_order; }
            set { _new_order = value; }
        }
		
		#endregion Model

    }
}
