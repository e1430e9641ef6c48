/*
 * Represents one credit entry: an int id, an int operation type, a description, a decimal amount,
 * a timestamp, a customer code and an int review status, each through a plain get/set. Nothing
 * enforces the meanings that the property comments give to CREDIT_TYPE or CREDIT_CHECK, so any int
 * is stored.
 */
using System;

namespace Model
{
    /// <summary>
	/// CREDIT实体类
	/// </summary>
	public class CREDIT
    {
	    #region Model
		
		private int _credit_id;
        private int _credit_type;
        private string _credit_name;
        private decimal _credit_fs;
        private DateTime _credit_addtime;
        private string _credit_customercode;
        private int _credit_check;
        public CREDIT()
        { }
	    /// <summary>
        /// 主键
        /// </summary>
        public int CREDIT_ID
        {
            get { return _credit_id; }
            set { _credit_id = value; }
        }

        /// <summary>
        /// 操作方式：增加，减少
        /// </summary>
        public int CREDIT_TYPE
        {
            // Any int is accepted. A new instance reads 0, so an unset type cannot be told apart
            // from an explicit 0.
            get { return _credit_type; }
            set { _credit_type = value; }
        }

        /// <summary>
        /// 操作事务
        /// </summary>
        public string CREDIT_NAME
        {
            get { return _credit_name; }
            set { _credit_name = value; }
        }

        /// <summary>
        /// 操作发生增加或者减少的金额
        /// </summary>
        public decimal CREDIT_FS
        {
            // The sign is not tied to CREDIT_TYPE here, so a negative amount paired with an
            // increase type is kept as given.
            get { return _credit_fs; }
            set { _credit_fs = value; }
        }

        /// <summary>
        /// 操作日期
        /// </summary>
        public DateTime CREDIT_ADDTIME
        {
            get { return _credit_addtime; }
            set { _credit_addtime = value; }
        }

        /// <summary>
        /// 客户ID
        /// </summary>
        public string CREDIT_CUSTOMERCODE
        {
            get { return _credit_customercode; }
            set { _credit_customercode = value; }
        }

        /// <summary>
        /// 审核状态：0未审核，1审核通过，2审核未通过
        /// </summary>
        public int CREDIT_CHECK
        {
            // A new instance reads 0, which the listed scheme treats as not yet reviewed. Values
            // outside 0, 1 and 2 are stored without complaint.
            get { return _credit_check; }
            set { _credit_check = value; }
        }
				
		
		#endregion Model

	}
}
