/*
 * Carries the mutable values of one record: a string key, two decimal range values and eight extra
 * slots of mixed types. Each property simply stores and returns its own private field, so nothing
 * orders the two range values or checks any input. Unset strings stay null while numeric fields
 * read 0. Callers that must tell an unset value from a real zero have to track that themselves.
 */
using System.Data.SqlClient;
using Model;
namespace Model
{
    /// <summary>
    /// Model:InergalExtend
    /// 积分规则
    /// </summary>
    public class InergalExtend
    {
        #region Model
        private string _inergalcarid;
        /// <summary>
        /// Nothing orders this pair. Setting IntergalRange1 to 500 and IntergalRange2 to 100 stores
        /// both unchanged.
        /// </summary>
        private decimal _intergalrange1;
        private decimal _intergalrange2;
        /// <summary>
        /// The extension slots follow a fixed type pattern. Slots 1 to 4 are strings, 5 and 6 are
        /// ints, and 7 and 8 are decimals. Assigning a string to slots 5 to 8 will not compile.
        /// </summary>
        private string _inergalextendattribute1;
        private string _inergalextendattribute2;
        private string _inergalextendattribute3;
        private string _inergalextendattribute4;
        private int _inergalextendattribute5;
        private int _inergalextendattribute6;
        private decimal _inergalextendattribute7;
        private decimal _inergalextendattribute8;
        /// <summary>
        /// Sets nothing, so every field keeps its default value.
        /// </summary>
        public InergalExtend()
        { }
        public string InergalCarId
        {
            set { _inergalcarid = value; }
            get { return _inergalcarid; }
        }
        public decimal IntergalRange1
        {
            set { _intergalrange1 = value; }
            get { return _intergalrange1; }
        }
        public decimal IntergalRange2
        {
            set { _intergalrange2 = value; }
            get { return _intergalrange2; }
        }
        public string InergalExtendAttribute1
        {
            set { _inergalextendattribute1 = value; }
            get { return _inergalextendattribute1; }
        }
        public string InergalExtendAttribute2
        {
            set { _inergalextendattribute2 = value; }
            get { return _inergalextendattribute2; }
        }
        public string InergalExtendAttribute3
        {
            set { _inergalextendattribute3 = value; }
            get { return _inergalextendattribute3; }
        }
        public string InergalExtendAttribute4
        {
            set { _inergalextendattribute4 = value; }
            get { return _inergalextendattribute4; }
        }
        public int InergalExtendAttribute5
        {
            set { _inergalextendattribute5 = value; }
            get { return _inergalextendattribute5; }
        }
        public int InergalExtendAttribute6
        {
            set { _inergalextendattribute6 = value; }
            get { return _inergalextendattribute6; }
        }
        public decimal InergalExtendAttribute7
        {
            set { _inergalextendattribute7 = value; }
            get { return _inergalextendattribute7; }
        }
        public decimal InergalExtendAttribute8
        {
            set { _inergalextendattribute8 = value; }
            get { return _inergalextendattribute8; }
        }
        #endregion Model
    }
}
