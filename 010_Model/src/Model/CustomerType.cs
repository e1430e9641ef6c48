/*
 * Holds one customer-type record: an int ID, a code and name, a decimal CT_Discount, an int
 * ISCunKuan, a decimal CT_LowerLevel, an int CT_ISDel, and twelve extra BYZD slots of mixed types.
 * Every property is a plain get/set over its own private field with no range or null checks, so a
 * discount or lower level of any size is stored as is. Value-type members default to 0 or
 * DateTime.MinValue, so an unset int or decimal cannot be told apart from a real 0. The class is
 * Serializable, so the runtime serializer copies these private fields.
 */
using System;

namespace Model
{
    /// <summary>
    /// CustomerType:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class CustomerType
    {
        public CustomerType()
        { }
        #region Model
        private int _ct_id;
        private string _ct_code;
        private string _ct_name;
        /// <summary>
        /// The decimal type keeps discount values exact, so 0.85 stays 0.85 with no binary
        /// rounding.
        /// </summary>
        private decimal  _ct_discount;
        private int _iscunkuan;
        private decimal _ct_lowerlevel;
        private int _ct_isdel;
        /// <summary>
        /// BYZD1 to BYZD12 are grouped by type: four ints, four strings, two decimals and two
        /// DateTimes, so a value must go into a slot of the matching type.
        /// </summary>
        private int _byzd1;
        private int _byzd2;
        private int _byzd3;
        private int _byzd4;
        private string _byzd5;
        private string _byzd6;
        private string _byzd7;
        private string _byzd8;
        private decimal _byzd9;
        private decimal _byzd10;
        /// <summary>
        /// An unset BYZD11 or BYZD12 reads back as DateTime.MinValue, not null, because DateTime is
        /// a value type.
        /// </summary>
        private DateTime _byzd11;
        private DateTime _byzd12;
        public int CT_ID
        {
            set { _ct_id = value; }
            get { return _ct_id; }
        }
        public string CT_CODE
        {
            set { _ct_code = value; }
            get { return _ct_code; }
        }
        public string CT_Name
        {
            set { _ct_name = value; }
            get { return _ct_name; }
        }
        public decimal  CT_Discount
        {
            set { _ct_discount = value; }
            get { return _ct_discount; }
        }
        public int ISCunKuan
        {
            set { _iscunkuan = value; }
            get { return _iscunkuan; }
        }
        public decimal CT_LowerLevel
        {
            set { _ct_lowerlevel = value; }
            get { return _ct_lowerlevel; }
        }
        public int CT_ISDel
        {
            set { _ct_isdel = value; }
            get { return _ct_isdel; }
        }
        public int BYZD1
        {
            set { _byzd1 = value; }
            get { return _byzd1; }
        }
        public int BYZD2
        {
            set { _byzd2 = value; }
            get { return _byzd2; }
        }
        public int BYZD3
        {
            set { _byzd3 = value; }
            get { return _byzd3; }
        }
        public int BYZD4
        {
            set { _byzd4 = value; }
            get { return _byzd4; }
        }
        public string BYZD5
        {
            set { _byzd5 = value; }
            get { return _byzd5; }
        }
        public string BYZD6
        {
            set { _byzd6 = value; }
            get { return _byzd6; }
        }
        public string BYZD7
        {
            set { _byzd7 = value; }
            get { return _byzd7; }
        }
        public string BYZD8
        {
            set { _byzd8 = value; }
            get { return _byzd8; }
        }
        public decimal BYZD9
        {
            set { _byzd9 = value; }
            get { return _byzd9; }
        }
        public decimal BYZD10
        {
            set { _byzd10 = value; }
            get { return _byzd10; }
        }
        public DateTime BYZD11
        {
            set { _byzd11 = value; }
            get { return _byzd11; }
        }
        public DateTime BYZD12
        {
            set { _byzd12 = value; }
            get { return _byzd12; }
        }
        #endregion Model
    }
}
