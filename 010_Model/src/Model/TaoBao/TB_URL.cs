/*
 * Holds one record of eight values in Model.TaoBao: three ints MID, PID and TN_ID, with the same
 * names and types as in TB_SXLINK, plus five strings, each stored unchanged by its setter.
 */
namespace Model.TaoBao
{
    public class TB_URL
    {
        /// <summary>
        /// MID, PID and TN_ID read 0 until set.
        /// </summary>
        private int _mid;
        private int _pid;
        private int _tn_id;
        /// <summary>
        /// URL_NO and URL are plain strings, so nothing here checks that URL holds a well-formed
        /// address.
        /// </summary>
        private string _url_no;
        private string _url;
        private string _bz;
        private string _field1;
        private string _field2;

        public TB_URL()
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
        public string URL_NO
        {
            get { return _url_no; }
            set { _url_no = value; }
        }
        public string URL
        {
            get { return _url; }
            set { _url = value; }
        }
        public string BZ
        {
            get { return _bz; }
            set { _bz = value; }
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
