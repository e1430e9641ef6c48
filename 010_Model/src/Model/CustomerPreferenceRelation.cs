/*
 * Holds three values for one record in plain fields with no logic. Each property only stores and
 * returns its own private field, so a new object reads null, null and 0.
 */
using System.Data.SqlClient;
using Model;
namespace Model
{
	/// <summary>
	/// Model:CustomerPreferenceRelation
	/// </summary>
	public class CustomerPreferenceRelation
	{
        #region Model
        private string _customerid;
        private string _preferencemainid;
        /// <summary>
        /// This is an int, so an unset detail id reads 0 and cannot be told apart from a real 0.
        /// </summary>
        private int _preferencedetailid;
        public CustomerPreferenceRelation()
        { }
        public string CustomerID
        {
            set { _customerid = value; }
            get { return _customerid; }
        }
        public string PreferenceMainID
        {
            set { _preferencemainid = value; }
            get { return _preferencemainid; }
        }
        public int PreferenceDetailID
        {
            set { _preferencedetailid = value; }
            get { return _preferencedetailid; }
        }
        #endregion Model

    }
}
