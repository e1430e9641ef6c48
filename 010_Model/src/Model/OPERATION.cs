/*
 * Holds one operation record with string code, name and two spare fields plus an int OP_STOP, all
 * as plain get/set properties with no checks.
 */
namespace Model
{
    public class OPERATION
    {
        #region Model
        private string _op_code;
        private string _op_name;
        /// <summary>
        /// OP_STOP is an int, so an object created without setting it reads 0.
        /// </summary>
        private int _op_stop;
        private string _op_field1;
        private string _op_field2;
        public string OP_CODE
        {
            set { _op_code = value; }
            get { return _op_code; }
        }
        public string OP_NAME
        {
            set { _op_name = value; }
            get { return _op_name; }
        }
        public int OP_STOP
        {
            set { _op_stop = value; }
            get { return _op_stop; }
        }
        public string OP_FIELD1
        {
            set { _op_field1 = value; }
            get { return _op_field1; }
        }
        public string OP_FIELD2
        {
            set { _op_field2 = value; }
            get { return _op_field2; }
        }
        #endregion Model
    }
}
