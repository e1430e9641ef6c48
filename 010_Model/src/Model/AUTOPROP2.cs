/*
 * Holds one attribute-relation record with the same six-string shape as AUTOPROP1, but as a
 * separate type with AP2_ names, so an instance of one cannot be assigned to the other. Each
 * property just reads or writes its private field with no checks, keeping null or empty values as
 * given. The Serializable attribute lets the runtime serializer copy these private fields.
 */
using System;

namespace Model
{
    /// <summary>
    /// AUTOPROP2:属性关系表(实体层)
    /// </summary>
    
    [Serializable]
    public class AUTOPROP2
    {
        /// <summary>
        /// Every field stays null until its setter is called.
        /// </summary>
        public AUTOPROP2()
        { }

        #region Model

        private string _ap2_code;
        private string _ap2_name;
        private string _ap2_note;
        private string _ap2_field1;
        private string _ap2_field2;
        private string _sx_mc;
        /// <summary>
        /// 编码
        /// obj.AP2_CODE
        /// </summary>
        public string AP2_CODE
        {
            set { _ap2_code = value; }
            get { return _ap2_code; }
        }
        /// <summary>
        /// obj.AP2_NAME
        /// </summary>
        public string AP2_NAME
        {
            set { _ap2_name = value; }
            get { return _ap2_name; }
        }
        /// <summary>
        /// obj.AP2_NOTE
        /// </summary>
        public string AP2_NOTE
        {
            set { _ap2_note = value; }
            get { return _ap2_note; }
        }
        /// <summary>
        /// obj.AP2_FIELD1
        /// </summary>
        public string AP2_FIELD1
        {
            set { _ap2_field1 = value; }
            get { return _ap2_field1; }
        }
        /// <summary>
        /// obj.AP2_FIELD2
        /// </summary>
        public string AP2_FIELD2
        {
            set { _ap2_field2 = value; }
            get { return _ap2_field2; }
        }
        /// <summary>
        /// SX_MC is the one member without the AP2_ prefix; it behaves like the rest.
        /// </summary>
        public string SX_MC
        {
            set { _sx_mc = value; }
            get { return _sx_mc; }
        }

        #endregion Model

    }
}
