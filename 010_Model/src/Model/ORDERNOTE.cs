/*
 * Holds one note attached to a document, with an int number, bill number, user code, timestamp,
 * note type, text and two spare string fields. Each property only stores and returns its field;
 * nothing checks that ON_BILLNO matches a real bill or that ON_NOTETYPE is one of the listed
 * kinds.
 */
using System;

namespace Model
{
    /// <summary>
    /// 单据备注如退货单，订单备注，由客服录入
    /// </summary>
    public class ORDERNOTE
    {
        
        #region Model
        /// <summary>
        /// ON_NO is an int and starts at 0; this class never assigns it.
        /// </summary>
        private int _on_no;
        private string _on_billno;
        private string _on_usercode;
        /// <summary>
        /// ON_TIME reads DateTime.MinValue when not set, since DateTime cannot be null.
        /// </summary>
        private DateTime _on_time;
        private string _on_notetype;
        private string _on_note;
        private string _on_field1;
        private string _on_field2;
        public int ON_NO
        {
            set { _on_no = value; }
            get { return _on_no; }
        }
        /// <summary>
        /// 如EC0000000001等等
        /// </summary>
        public string ON_BILLNO
        {
            set { _on_billno = value; }
            get { return _on_billno; }
        }
        public string ON_USERCODE
        {
            set { _on_usercode = value; }
            get { return _on_usercode; }
        }
        public DateTime ON_TIME
        {
            set { _on_time = value; }
            get { return _on_time; }
        }
        /// <summary>
        /// 如订单置问/退货单置问/换货单置问
        /// </summary>
        public string ON_NOTETYPE
        {
            set { _on_notetype = value; }
            get { return _on_notetype; }
        }
        public string ON_NOTE
        {
            set { _on_note = value; }
            get { return _on_note; }
        }
        public string ON_FIELD1
        {
            set { _on_field1 = value; }
            get { return _on_field1; }
        }
        public string ON_FIELD2
        {
            set { _on_field2 = value; }
            get { return _on_field2; }
        }
        #endregion Model
    }
}
