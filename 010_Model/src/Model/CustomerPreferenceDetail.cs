/*
 * Holds one detail row of customer preference data as plain get/set properties backed by private
 * fields, with no validation or behavior. Preference_MainID ties the row to its main record, and
 * Preference_DetailID gives the row's sequence within that record.
 */
namespace Model
{
    /// <summary>
    /// 类别：类，自定义类
    /// 功能：客户偏好明细资料(台灣客戶偏好維護)
    /// </summary>
    public class CustomerPreferenceDetail
    {
        public CustomerPreferenceDetail() { }
        #region 字段
        private string _preference_mainid;
        /// <summary>
        /// 资料单号
        /// </summary>
        public string Preference_MainID { get { return _preference_mainid; } set { _preference_mainid = value; } }


        /// <summary>
        /// 资料序号
        /// </summary>
        private int _preference_detailid;
        /// <summary>
        /// Being an int, the sequence number reads 0 until it is set, so an unassigned row cannot
        /// be told apart from one deliberately given 0.
        /// </summary>
        public int Preference_DetailID { get { return _preference_detailid; } set { _preference_detailid = value; } }

        /// <summary>
        /// 偏好项目
        /// </summary>
        private string _preference_detailname;
        /// <summary>
        /// The string properties here start as null, not as empty strings, so code reading a
        /// freshly built object must handle null.
        /// </summary>
        public string Preference_DetailName { get { return _preference_detailname; } set { _preference_detailname = value; } }

        /// <summary>
        /// 偏好项目描述
        /// </summary>
        private string _preference_detaildescription;
        public string Preference_DetailDescription { get { return _preference_detaildescription; } set { _preference_detaildescription = value; } }

        /// <summary>
        /// 备选字段－１
        /// </summary>
        private string _standby_field1;
        public string Standby_Field1 { get { return _standby_field1; } set { _standby_field1 = value; } }

        /// <summary>
        /// 备选字段－２
        /// </summary>
        private string _standby_field2;
        public string Standby_Field2 { get { return _standby_field2; } set { _standby_field2 = value; } }

        #endregion
    }
}
