/*
 * Holds one entry of a points ledger: an id, type and name as strings, a decimal amount, a
 * timestamp, and eight extension slots split by type into four strings, two ints and two decimals.
 * Each property stores and returns its own private field with no checks, so a negative or zero
 * IntergalRange is accepted as given and nothing ties IntergalDateTime to the current time. Unlike
 * several sibling models it is not marked Serializable.
 */
using System;

namespace Model
{
    /// <summary>
    /// 记录积分流水的
    /// </summary>
    public class IntegralWasteBook
    {
        #region Model
        /// <summary>
        /// The Intergal spelling is used throughout both field and property names, so lookups by
        /// name must use it exactly.
        /// </summary>
        private string _intergalid;
        private string _intergaltype;
        private string _intergalname;
        /// <summary>
        /// IntergalRange is decimal, so fractional point values such as 12.5 are kept exactly
        /// rather than rounded.
        /// </summary>
        private decimal _intergalrange;
        /// <summary>
        /// IntergalDateTime is a value type; an entry built without setting it reads back
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _intergaldatetime;
        private string _intergalextendattribute1;
        private string _intergalextendattribute2;
        private string _intergalextendattribute3;
        private string _intergalextendattribute4;
        /// <summary>
        /// Extension slots 5 and 6 are ints and slots 7 and 8 are decimals, all defaulting to 0, so
        /// an unset slot looks the same as an explicit zero.
        /// </summary>
        private int _intergalextendattribute5;
        private int _intergalextendattribute6;
        private decimal _intergalextendattribute7;
        private decimal _intergalextendattribute8;
        /// <summary>
        /// IntergalId is a string, so no numeric ordering or auto-increment comes from this class.
        /// </summary>
        public string IntergalId
        {
            set { _intergalid = value; }
            get { return _intergalid; }
        }
        /// <summary>
        /// 积分类型
        /// </summary>
        public string IntergalType
        {
            set { _intergaltype = value; }
            get { return _intergaltype; }
        }
        /// <summary>
        /// 积分账目名称
        /// </summary>
        public string IntergalName
        {
            set { _intergalname = value; }
            get { return _intergalname; }
        }
        /// <summary>
        /// 积分范围
        /// </summary>
        public decimal IntergalRange
        {
            set { _intergalrange = value; }
            get { return _intergalrange; }
        }
        /// <summary>
        /// 积分时间
        /// </summary>
        public DateTime IntergalDateTime
        {
            set { _intergaldatetime = value; }
            get { return _intergaldatetime; }
        }
        /// <summary>
        /// 扩展字段1
        /// </summary>
        public string IntergalExtendAttribute1
        {
            set { _intergalextendattribute1 = value; }
            get { return _intergalextendattribute1; }
        }
        /// <summary>
        /// 扩展字段2
        /// </summary>
        public string IntergalExtendAttribute2
        {
            set { _intergalextendattribute2 = value; }
            get { return _intergalextendattribute2; }
        }
        /// <summary>
        /// 扩展字段3
        /// </summary>
        public string IntergalExtendAttribute3
        {
            set { _intergalextendattribute3 = value; }
            get { return _intergalextendattribute3; }
        }
        /// <summary>
        /// 扩展字段4
        /// </summary>
        public string IntergalExtendAttribute4
        {
            set { _intergalextendattribute4 = value; }
            get { return _intergalextendattribute4; }
        }
        /// <summary>
        /// 扩展字段5
        /// </summary>
        public int IntergalExtendAttribute5
        {
            set { _intergalextendattribute5 = value; }
            get { return _intergalextendattribute5; }
        }
        /// <summary>
        /// 扩展字段6
        /// </summary>
        public int IntergalExtendAttribute6
        {
            set { _intergalextendattribute6 = value; }
            get { return _intergalextendattribute6; }
        }
        /// <summary>
        /// 扩展字段7
        /// </summary>
        public decimal IntergalExtendAttribute7
        {
            set { _intergalextendattribute7 = value; }
            get { return _intergalextendattribute7; }
        }
        /// <summary>
        /// 扩展字段8
        /// </summary>
        public decimal IntergalExtendAttribute8
        {
            set { _intergalextendattribute8 = value; }
            get { return _intergalextendattribute8; }
        }
        #endregion Model
    }
}
