/*
 * Holds one record of three ints and six strings behind get/set properties with no checks. The
 * ints start at 0 and the strings at null.
 */
namespace Model.TaoBao
{
    public class TB_MUBANProps
    {
        /// <summary>
        /// MID, PID and TN_ID are plain ints with no range check, so a 0 on a new object reads the
        /// same as a stored 0.
        /// </summary>
        private int _mid;
        private int _pid;
        private int _tn_id;
        private string _sxmc;
        private string _sx_id;
        private string _nrmc;
        private string _nr_id;
        private string _field1;
        private string _field2;

        public TB_MUBANProps()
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

        public string SXMC
        {
            get { return _sxmc; }
            set { _sxmc = value; }
        }

        public string SX_ID
        {
            get { return _sx_id; }
            set { _sx_id = value; }
        }

        public string NRMC
        {
            get { return _nrmc; }
            set { _nrmc = value; }
        }

        public string NR_ID
        {
            get { return _nr_id; }
            set { _nr_id = value; }
        }

        /// <summary>
        /// These last two properties keep the lower-case names field1 and field2, unlike the
        /// upper-case names of the rest, which matters to any case-sensitive mapping by name.
        /// </summary>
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
