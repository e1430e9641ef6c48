/*
 * Holds one tax bracket row as an int id and five decimals: lower limit, upper limit, rate,
 * deductible amount and standard deduction. Each is a plain get/set, and the class performs no
 * calculation.
 */
namespace Model
{
    /// <summary>
	/// PersonalIncomeTax实体类
	/// </summary>
	public class PersonalIncomeTax
	{
	    #region Model
		
		private int _id;
        /// <summary>
        /// Nothing checks that LowerLimit is below UpperLimit or that rows do not overlap. The
        /// class only stores the numbers.
        /// </summary>
        private decimal _lowerlimit;
        private decimal _upperlimit;
        /// <summary>
        /// Rate is stored as given, so the class does not settle whether 0.1 or 10 means ten
        /// percent. Every reader and writer has to use the same scale.
        /// </summary>
        private decimal _rate;
        private decimal _deductibleamount;
        private decimal _standarddeduction;

        public PersonalIncomeTax()
        { }
	    /// <summary>
        /// 获取或设置 ID
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 获取或设置 LowerLimit
        /// </summary>
        public decimal LowerLimit
        {
            get { return _lowerlimit; }
            set { _lowerlimit = value; }
        }

        /// <summary>
        /// 获取或设置 UpperLimit
        /// </summary>
        public decimal UpperLimit
        {
            get { return _upperlimit; }
            set { _upperlimit = value; }
        }

        /// <summary>
        /// 获取或设置 Rate
        /// </summary>
        public decimal Rate
        {
            get { return _rate; }
            set { _rate = value; }
        }

        /// <summary>
        /// 获取或设置 DeductibleAmount
        /// </summary>
        public decimal DeductibleAmount
        {
            get { return _deductibleamount; }
            set { _deductibleamount = value; }
        }

        /// <summary>
        /// 获取或设置 StandardDeduction
        /// </summary>
        public decimal StandardDeduction
        {
            get { return _standarddeduction; }
            set { _standarddeduction = value; }
        }
               
		
		#endregion Model

    }
}
