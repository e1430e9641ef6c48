/*
 * Holds one record as six string values behind plain get/set properties with no checks, so each
 * value starts as null and any string, null or empty one is stored as given.
 */
using System;

namespace Model
{
    /// <summary>
    /// The attribute makes the class serializable, so field-based serializers write the private
    /// backing fields and renaming one changes the serialized form.
    /// </summary>
    [Serializable]
    public class AUTOPROP6
    {
        public AUTOPROP6()
        {
        }
        #region Model
        private string _ap6_code;
        private string _ap6_name;
        private string _ap6_note;
        private string _ap6_field1;
        private string _ap6_field2;

        /// <summary>
        /// Sits apart from the AP6 fields and has no AP6 prefix, but it is stored and serialized
        /// like the others.
        /// </summary>
        private string _sx_mc;

        public string AP6_CODE
        {
            set { _ap6_code = value; }
            get { return _ap6_code; }
        }

        public string AP6_NAME
        {
            set { _ap6_name = value; }
            get { return _ap6_name; }
        }

        public string AP6_NOTE
        {
            set { _ap6_note = value; }
            get { return _ap6_note; }
        }

        public string AP6_FIELD1
        {
            set { _ap6_field1 = value; }
            get { return _ap6_field1; }
        }

        public string AP6_FIELD2
        {
            set { _ap6_field2 = value; }
            get { return _ap6_field2; }
        }

        public string SX_MC
        {
            set { _sx_mc = value; }
            get { return _sx_mc; }
        }
        #endregion Model
    }
}
