/*
 * Holds six string values as a serializable record; each public property reads and writes only its
 * own private field, with no checks, defaults or conversion.
 */
using System;

namespace Model
{
    /// <summary>
    /// 实体类AUTOPROP4
    /// </summary>
    [Serializable]
    public class AUTOPROP4
    {
        #region Model
        /// <summary>
        /// Fields start null and stay null until the matching setter runs.
        /// </summary>
        private string _ap4_code;
        private string _ap4_name;
        private string _ap4_note;
        private string _ap4_field1;
        private string _ap4_field2;
        private string _sx_mc;
        /// <summary>
        /// Any string, null or empty included, is stored unchanged and returned exactly as last
        /// set.
        /// </summary>
        public string AP4_CODE
        {
            set { _ap4_code = value; }
            get { return _ap4_code; }
        }
        public string AP4_NAME
        {
            set { _ap4_name = value; }
            get { return _ap4_name; }
        }
        public string AP4_NOTE
        {
            set { _ap4_note = value; }
            get { return _ap4_note; }
        }
        public string AP4_FIELD1
        {
            set { _ap4_field1 = value; }
            get { return _ap4_field1; }
        }
        public string AP4_FIELD2
        {
            set { _ap4_field2 = value; }
            get { return _ap4_field2; }
        }
        public string SX_MC
        {
            set { _sx_mc = value; }
            get { return _sx_mc; }
        }
        #endregion Model
    }
}
