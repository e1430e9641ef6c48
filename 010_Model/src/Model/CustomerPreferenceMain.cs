/*
 * Holds one customer-preference record as five string properties, each reading and writing its own
 * private field with no checks, so nulls and empty strings pass through unchanged.
 */
namespace Model
{
    /// <summary>
    /// 用户类型操作表(实体层)
    /// </summary>
    public class CustomerPreferenceMain
    {
        /// <summary>
        /// A new instance has every field null; nothing here assigns Preference_ID.
        /// </summary>
        public CustomerPreferenceMain()
        { }
        #region Model
        private string _preference_id;
        private string _preference_name;
        private string _preference_description;
        /// <summary>
        /// The two Standby_Field values are given no meaning by this class; they are stored and
        /// returned as given.
        /// </summary>
        private string _standby_field1;
        private string _standby_field2;
        public string Preference_ID
        {
            set { _preference_id = value; }
            get { return _preference_id; }
        }
        public string Preference_Name
        {
            set { _preference_name = value; }
            get { return _preference_name; }
        }
        public string Preference_Description
        {
            set { _preference_description = value; }
            get { return _preference_description; }
        }
        public string Standby_Field1
        {
            set { _standby_field1 = value; }
            get { return _standby_field1; }
        }
        public string Standby_Field2
        {
            set { _standby_field2 = value; }
            get { return _standby_field2; }
        }
        #endregion Model
    }
}
