/*
 * Holds one record of six string values (code, name, note, two spare fields and SX_MC), each
 * exposed by a bare get/set over its own private field with no checks. Every value therefore
 * starts as null and accepts null, empty or any text. The class is marked [Serializable], so
 * binary serialization writes these private fields by name, and renaming one changes the stored
 * form.
 */
using System;

namespace Model
{
    /// <summary>
	/// AUTOPROP3实体类
	/// </summary>
	[Serializable]
    public class AUTOPROP3
    {
	    #region Model

        /// <summary>
        /// Read and written through AP3_CODE. Nothing here enforces uniqueness or format, so
        /// duplicate codes, empty codes and null all pass through unchanged.
        /// </summary>
        private string _ap3_code;
        private string _ap3_name;
        private string _ap3_note;
        private string _ap3_field1;
        private string _ap3_field2;
        private string _sx_mc;
        public AUTOPROP3()
        { }
	    /// <summary>
        /// 获取或设置 AP3_CODE
        /// </summary>
        public string AP3_CODE
        {
            get { return _ap3_code; }
            set { _ap3_code = value; }
        }

        /// <summary>
        /// 获取或设置 AP3_NAME
        /// </summary>
        public string AP3_NAME
        {
            get { return _ap3_name; }
            set { _ap3_name = value; }
        }

        /// <summary>
        /// 获取或设置 AP3_NOTE
        /// </summary>
        public string AP3_NOTE
        {
            get { return _ap3_note; }
            set { _ap3_note = value; }
        }

        /// <summary>
        /// 获取或设置 AP3_FIELD1
        /// </summary>
        public string AP3_FIELD1
        {
            get { return _ap3_field1; }
            set { _ap3_field1 = value; }
        }

        /// <summary>
        /// 获取或设置 AP3_FIELD2
        /// </summary>
        public string AP3_FIELD2
        {
            get { return _ap3_field2; }
            set { _ap3_field2 = value; }
        }

        /// <summary>
        /// 获取或设置 SX_MC
        /// </summary>
        public string SX_MC
        {
            get { return _sx_mc; }
            set { _sx_mc = value; }
        }

		#endregion Model

    }
}
