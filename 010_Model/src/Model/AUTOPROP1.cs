/*
 * Holds one attribute-relation record as six string properties, each a plain get/set over its own
 * private field. Nothing is validated or trimmed, so a null or empty value is stored and returned
 * exactly as set. Because the class is marked Serializable, the runtime serializer copies the
 * private fields, so renaming them changes the serialized shape.
 */
using System;

namespace Model
{
    /// <summary>
    /// AUTOPROP1:属性关系表(实体层)
    /// </summary>
    
    [Serializable]
    public class AUTOPROP1
    {
        /// <summary>
        /// All fields start as null until a caller assigns them through the setters.
        /// </summary>
        public AUTOPROP1()
        { }

        #region Model

        private string _ap1_code;
        private string _ap1_name;
        private string _ap1_note;
        private string _ap1_field1;
        private string _ap1_field2;
        private string _sx_mc;
        /// <summary>
        /// 编码
        /// obj.AP1_CODE
        /// </summary>
        public string AP1_CODE
        {
            set { _ap1_code = value; }
            get { return _ap1_code; }
        }
        /// <summary>
        /// obj.AP1_NAME
        /// </summary>
        public string AP1_NAME
        {
            set { _ap1_name = value; }
            get { return _ap1_name; }
        }
        /// <summary>
        /// obj.AP1_NOTE
        /// </summary>
        public string AP1_NOTE
        {
            set { _ap1_note = value; }
            get { return _ap1_note; }
        }
        /// <summary>
        /// obj.AP1_FIELD1
        /// </summary>
        public string AP1_FIELD1
        {
            set { _ap1_field1 = value; }
            get { return _ap1_field1; }
        }
        /// <summary>
        /// obj.AP1_FIELD2
        /// </summary>
        public string AP1_FIELD2
        {
            set { _ap1_field2 = value; }
            get { return _ap1_field2; }
        }
        /// <summary>
        /// SX_MC breaks the AP1_ prefix pattern, but it is stored and returned just like the
        /// others.
        /// </summary>
        public string SX_MC
        {
            set { _sx_mc = value; }
            get { return _sx_mc; }
        }

        #endregion Model

    }
}
