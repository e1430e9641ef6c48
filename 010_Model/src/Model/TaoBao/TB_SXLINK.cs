/*
 * Holds one record of thirteen values in the Model.TaoBao namespace: six ints (MID, PID, TN_ID,
 * TB_ID, GL, SX_ID) and seven strings, each in a private field behind a property that reads and
 * writes it directly. It shares the names SXDM and SXMC with FJSX4, but nothing here links or
 * converts between the two types.
 */
namespace Model.TaoBao
{
    public class TB_SXLINK
    {
        private int _mid;
        private int _pid;
        private int _tn_id;
        private string _lmsx;
        private string _lsnr;
        private int _tb_id;
        /// <summary>
        /// GL is an int and GLSX a separate string field, so setting one never changes the other.
        /// </summary>
        private int _gl;
        private string _glsx;
        private int _sx_id;
        private string _sxdm;
        private string _sxmc;
        /// <summary>
        /// The last two properties are named field1 and field2 in lower case, unlike the other
        /// members, so case-sensitive name lookups such as default reflection must use that
        /// spelling.
        /// </summary>
        private string _field1;
        private string _field2;

        public TB_SXLINK()
        {
        }
        public int MID
        {
            get { return _mid; }
            set { _mid = value; }
        }
        public int PID
        {
            get { return _pid; }
            set { _pid = value; }
        }
        public int TN_ID
        {
            get { return _tn_id; }
            set { _tn_id = value; }
        }
        public string LMSX
        {
            get { return _lmsx; }
            set { _lmsx = value; }
        }
        public string LSNR
        {
            get { return _lsnr; }
            set { _lsnr = value; }
        }
        public int TB_ID
        {
            get { return _tb_id; }
            set { _tb_id = value; }
        }
        public int GL
        {
            get { return _gl; }
            set { _gl = value; }
        }
        public string GLSX
        {
            get { return _glsx; }
            set { _glsx = value; }
        }
        public int SX_ID
        {
            get { return _sx_id; }
            set { _sx_id = value; }
        }
        public string SXDM
        {
            get { return _sxdm; }
            set { _sxdm = value; }
        }
        public string SXMC
        {
            get { return _sxmc; }
            set { _sxmc = value; }
        }
        public string field1
        {
            get { return _field1; }
            set { _field1 = value; }
        }
        public string field2
        {
            get { return _field2; }
            set { _field2 = value; }
        }
    }
}
