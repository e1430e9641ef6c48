/*
 * Holds a user code and a parameter type string plus eight generic slots split by type: four ints,
 * two DateTimes and two strings. Each property stores and returns its own field with no checks,
 * and the class is not marked Serializable.
 */
using System;

namespace Model
{
    /// <summary>
    /// USERPARAM:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class USERPARAM
    {
        /// <summary>
        /// The empty constructor leaves the two DateTime slots at DateTime.MinValue and the int
        /// slots at 0.
        /// </summary>
        public USERPARAM()
        { }

        #region Model
        private string _up_usercode;
        private string _up_paramtype;
        /// <summary>
        /// A value must go into the slot of its type: UP_PARAM1 to UP_PARAM4 take ints, 5 and 6
        /// dates, 7 and 8 text; nothing here says what each slot means.
        /// </summary>
        private int _up_param1;
        private int _up_param2;
        private int _up_param3;
        private int _up_param4;
        private DateTime _up_param5;
        private DateTime _up_param6;
        private string _up_param7;
        private string _up_param8;
        public string UP_USERCODE
        {
            set { _up_usercode = value; }
            get { return _up_usercode; }
        }
        public string UP_PARAMTYPE
        {
            set { _up_paramtype = value; }
            get { return _up_paramtype; }
        }
        public int UP_PARAM1
        {
            set { _up_param1 = value; }
            get { return _up_param1; }
        }
        public int UP_PARAM2
        {
            set { _up_param2 = value; }
            get { return _up_param2; }
        }
        public int UP_PARAM3
        {
            set { _up_param3 = value; }
            get { return _up_param3; }
        }
        public int UP_PARAM4
        {
            set { _up_param4 = value; }
            get { return _up_param4; }
        }
        public DateTime UP_PARAM5
        {
            set { _up_param5 = value; }
            get { return _up_param5; }
        }
        public DateTime UP_PARAM6
        {
            set { _up_param6 = value; }
            get { return _up_param6; }
        }
        public string UP_PARAM7
        {
            set { _up_param7 = value; }
            get { return _up_param7; }
        }
        public string UP_PARAM8
        {
            set { _up_param8 = value; }
            get { return _up_param8; }
        }
        #endregion Model
    }
}
