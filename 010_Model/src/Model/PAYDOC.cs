/*
 * Holds one record's values in mutable fields. These are an identifier, three DateTime values,
 * customer and creator codes, three decimal amounts, an int PD_CHECK, a checker code, a note,
 * spare strings and an int PD_SECDEAL. No property validates or derives anything, so PD_SUBAMT is
 * stored as given and is never computed from PD_CAMT and PD_PAMT. The three DateTime fields are
 * value types. Until assigned they read DateTime.MinValue, which code reading them may mistake for
 * a real date.
 */
using System;
using System.Data.SqlClient;
using Model;
namespace Model
{
    public class PAYDOC
    {
        #region Model
        private string _pd_id;
        private DateTime _pd_date;
        private string _pd_aid;
        private string _pd_customercode;
        private string _pd_cleartype;
        /// <summary>
        /// The three amounts are decimal, which avoids binary rounding error when they are added or
        /// compared, and each reads 0 until set.
        /// </summary>
        private decimal _pd_camt;
        private decimal _pd_pamt;
        private decimal _pd_subamt;
        private string _pd_creater;
        private DateTime _pd_createdate;
        /// <summary>
        /// A plain int, so any value is accepted. A newly created object reads 0.
        /// </summary>
        private int _pd_check;
        private string _pd_checker;
        /// <summary>
        /// Like PD_DATE and PD_CREATEDATE, this is not nullable. When never assigned it returns
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _pd_checkdate;
        private string _pd_note;
        private string _pd_field1;
        private string _pd_field2;
        private int _pd_secdeal;
        public PAYDOC()
        { }
        public string PD_ID
        {
            set { _pd_id = value; }
            get { return _pd_id; }
        }
        public DateTime PD_DATE
        {
            set { _pd_date = value; }
            get { return _pd_date; }
        }
        public string PD_AID
        {
            set { _pd_aid = value; }
            get { return _pd_aid; }
        }
        public string PD_CUSTOMERCODE
        {
            set { _pd_customercode = value; }
            get { return _pd_customercode; }
        }
        public string PD_CLEARTYPE
        {
            set { _pd_cleartype = value; }
            get { return _pd_cleartype; }
        }
        public decimal PD_CAMT
        {
            set { _pd_camt = value; }
            get { return _pd_camt; }
        }
        public decimal PD_PAMT
        {
            set { _pd_pamt = value; }
            get { return _pd_pamt; }
        }
        public decimal PD_SUBAMT
        {
            set { _pd_subamt = value; }
            get { return _pd_subamt; }
        }
        public string PD_CREATER
        {
            set { _pd_creater = value; }
            get { return _pd_creater; }
        }
        public DateTime PD_CREATEDATE
        {
            set { _pd_createdate = value; }
            get { return _pd_createdate; }
        }
        public int PD_CHECK
        {
            set { _pd_check = value; }
            get { return _pd_check; }
        }
        public string PD_CHECKER
        {
            set { _pd_checker = value; }
            get { return _pd_checker; }
        }
        public DateTime PD_CHECKDATE
        {
            set { _pd_checkdate = value; }
            get { return _pd_checkdate; }
        }
        public string PD_NOTE
        {
            set { _pd_note = value; }
            get { return _pd_note; }
        }
        public string PD_FIELD1
        {
            set { _pd_field1 = value; }
            get { return _pd_field1; }
        }
        public string PD_FIELD2
        {
            set { _pd_field2 = value; }
            get { return _pd_field2; }
        }
        /// <summary>
        /// 专柜店转寄2016-05-26
        /// </summary>
        public int PD_SECDEAL
        {
            // Stored as a plain int with no range check, and reads 0 until set.
            set { _pd_secdeal = value; }
            get { return _pd_secdeal; }
        }
        #endregion Model

    }
}
