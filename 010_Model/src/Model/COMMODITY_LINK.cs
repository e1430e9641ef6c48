/*
 * Holds one link between two product identifiers as plain get/set properties with no validation;
 * unlike the attribute records it is not marked Serializable.
 */
using System;

namespace Model
{
    public class COMMODITY_LINK
    {
        public COMMODITY_LINK()
        {}

        #region Model
        /// <summary>
        /// ID is an int, so a new object reports 0 rather than null until it is set.
        /// </summary>
        private int _id;
        private string _productid;
        private string _plikeid;
        /// <summary>
        /// IsDel is kept as a string, not a number or bool, so callers compare it as text.
        /// </summary>
        private string _isdel;
        /// <summary>
        /// AddTime is a value type and reads DateTime.MinValue when never assigned.
        /// </summary>
        private DateTime _addtime;
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 商品ID
        /// </summary>
        public string ProductID
        {
            set { _productid = value; }
            get { return _productid; }
        }
        /// <summary>
        /// 关联商品ID
        /// </summary>
        public string PLikeID
        {
            set { _plikeid = value; }
            get { return _plikeid; }
        }
        /// <summary>
        /// 是否删除
        /// </summary>
        public string IsDel
        {
            set { _isdel = value; }
            get { return _isdel; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddTime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        #endregion Model
    }
}
