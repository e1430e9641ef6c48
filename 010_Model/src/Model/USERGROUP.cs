/*
 * Holds one record as six values behind get/set properties without checks. The two ints start at 0
 * and the four strings at null.
 */
namespace Model
{
    /// 说明：用户组
    public class USERGROUP
    {
        private string _ug_code;
        private string _ug_name;
        /// <summary>
        /// Both ints take any value, so nothing restricts UG_DEFAULT or UG_STOP to 0 and 1.
        /// </summary>
        private int _ug_default;
        private int _ug_stop;
        private string _ug_field1;
        /// <summary>
        /// The constructor sets nothing, so an object read back without these two fields keeps them
        /// null.
        /// </summary>
        private string _ug_field2;

        /// 说明：构造函数
        public USERGROUP()
        {
        }

        /// 说明：用户组代码
        public string UG_CODE
        {
            get { return _ug_code; }
            set { _ug_code = value; }
        }

        /// 说明：用户组名称
        public string UG_NAME
        {
            get { return _ug_name; }
            set { _ug_name = value; }
        }

        /// 说明：缺省值
        public int UG_DEFAULT
        {
            get { return _ug_default; }
            set { _ug_default = value; }
        }

        /// 说明：停用标记
        public int UG_STOP
        {
            get { return _ug_stop; }
            set { _ug_stop = value; }
        }

        /// 说明：保留字段一
        public string UG_FIELD1
        {
            get { return _ug_field1; }
            set { _ug_field1 = value; }
        }

        /// 说明：保留字段二
        public string UG_FIELD2
        {
            get { return _ug_field2; }
            set { _ug_field2 = value; }
        }

    }
}
