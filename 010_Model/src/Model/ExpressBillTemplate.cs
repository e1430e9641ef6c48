/*
 * Holds one template record: an int id, a name, a description, a string Traner_ID and four spare
 * fields (two int, two string), all as plain get/set pairs over private fields. Only built-in
 * types appear, so the file needs no using directive. The class is not [Serializable] and carries
 * no behaviour beyond storing values.
 */
namespace Model
{
    /// <summary>
	/// ExpressBillTemplate实体类
	/// </summary>
	public class ExpressBillTemplate
    {
	    #region Model
		
		private int _template_id;
        private string _template_name;
        private string _template_description;
        /// <summary>
        /// Traner_ID is a string, unlike the int Template_ID. The class stores whatever text it
        /// receives and does not look that text up anywhere.
        /// </summary>
        private string _traner_id;
        /// <summary>
        /// Standby_Field1 and Standby_Field2 default to 0, and Standby_Field3 and Standby_Field4
        /// default to null. An unused int spare is therefore indistinguishable from one explicitly
        /// set to 0.
        /// </summary>
        private int _standby_field1;
        private int _standby_field2;
        private string _standby_field3;
        private string _standby_field4;
        public ExpressBillTemplate()
        { }
	    /// <summary>
        /// 获取或设置 Template_ID
        /// </summary>
        public int Template_ID
        {
            get { return _template_id; }
            set { _template_id = value; }
        }

        /// <summary>
        /// 获取或设置 Template_Name
        /// </summary>
        public string Template_Name
        {
            get { return _template_name; }
            set { _template_name = value; }
        }

        /// <summary>
        /// 获取或设置 Template_Description
        /// </summary>
        public string Template_Description
        {
            get { return _template_description; }
            set { _template_description = value; }
        }

        /// <summary>
        /// 获取或设置 Traner_ID
        /// </summary>
        public string Traner_ID
        {
            get { return _traner_id; }
            set { _traner_id = value; }
        }

        /// <summary>
        /// 获取或设置 Standby_Field1
        /// </summary>
        public int Standby_Field1
        {
            get { return _standby_field1; }
            set { _standby_field1 = value; }
        }

        /// <summary>
        /// 获取或设置 Standby_Field2
        /// </summary>
        public int Standby_Field2
        {
            get { return _standby_field2; }
            set { _standby_field2 = value; }
        }

        /// <summary>
        /// 获取或设置 Standby_Field3
        /// </summary>
        public string Standby_Field3
        {
            get { return _standby_field3; }
            set { _standby_field3 = value; }
        }

        /// <summary>
        /// 获取或设置 Standby_Field4
        /// </summary>
        public string Standby_Field4
        {
            get { return _standby_field4; }
            set { _standby_field4 = value; }
        }
		
		#endregion Model

    }
}
