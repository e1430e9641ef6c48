/*
 * Holds one record of eight values, seven strings and a DateTime IB_IMPORTDATE, each in a private
 * field behind a property whose getter and setter read and write it directly.
 */
using System;

namespace Model
{
    public class IMPORTBILL
    {
        private string _ib_id;
        private string _ib_paytype;
        private string _ib_compaccount;
        private string _ib_importer;
        /// <summary>
        /// Because DateTime is a value type, IB_IMPORTDATE reads as DateTime.MinValue on a fresh
        /// instance rather than null.
        /// </summary>
        private DateTime _ib_importdate;
        private string _ib_note;
        private string _ib_field1;
        private string _ib_field2;

        /// <summary>
        /// The parameterless constructor leaves every field at its default, so all strings start
        /// null until their setters run.
        /// </summary>
        public IMPORTBILL()
        {
        }
        public string IB_ID
        {
            get { return _ib_id; }
            set { _ib_id = value; }
        }
        public string IB_PAYTYPE
        {
            get { return _ib_paytype; }
            set { _ib_paytype = value; }
        }
        public string IB_COMPACCOUNT
        {
            get { return _ib_compaccount; }
            set { _ib_compaccount = value; }
        }
        public string IB_IMPORTER
        {
            get { return _ib_importer; }
            set { _ib_importer = value; }
        }
        public DateTime IB_IMPORTDATE
        {
            get { return _ib_importdate; }
            set { _ib_importdate = value; }
        }
        public string IB_NOTE
        {
            get { return _ib_note; }
            set { _ib_note = value; }
        }
        public string IB_FIELD1
        {
            get { return _ib_field1; }
            set { _ib_field1 = value; }
        }
        public string IB_FIELD2
        {
            get { return _ib_field2; }
            set { _ib_field2 = value; }
        }
    }
}
