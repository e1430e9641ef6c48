/*
 * Carries one PAYDOCPAY record through plain get/set pairs: ids and names for the document,
 * customer, user and adding author; a start/end date pair; three decimal money amounts; a status;
 * remarks; and spare text fields. The class is partial and [Serializable], and the attribute
 * covers all of its fields. No constructor is declared here. With none in the type, C# supplies a
 * public parameterless one that leaves each field at its default.
 */
using System;

namespace Model
{
    /// <summary>
	/// PAYDOCPAY实体类
	/// </summary>
	[Serializable] 
    public partial class PAYDOCPAY
    {
	    #region Model
		
		/// <summary>
		/// PID is an int and PD_ID is a string. Both are stored independently, and nothing keeps
		/// them in step.
		/// </summary>
		private int _pid;
        private string _pd_id;
        private string _pd_name;
        /// <summary>
        /// PD_STARTDATE and PD_ENDDATE are not ordered by the class, so an end before the start is
        /// stored as given. Each reads DateTime.MinValue until set.
        /// </summary>
        private DateTime _pd_startdate;
        private DateTime _pd_enddate;
        /// <summary>
        /// PD_CUSTID with PD_CUSTNAME, like PD_USERID with PD_USERNAME, are separate copies.
        /// Changing an id does not refresh the matching name.
        /// </summary>
        private int _pd_custid;
        private string _pd_custname;
        private int _pd_userid;
        private string _pd_username;
        /// <summary>
        /// The three decimal amounts are independent and no total is derived. If PD_DETAILMONEY is
        /// 100 and PD_CUTMONEY is 20, nothing here produces 80; any such figure is computed outside
        /// this class.
        /// </summary>
        private decimal _pd_detailmoney;
        private decimal _pd_cutmoney;
        private decimal _pd_moldmoney;
        private string _pd_dyq;
        /// <summary>
        /// PD_STATUS is an unchecked int that starts at 0, so an unset status cannot be told apart
        /// from a status of 0.
        /// </summary>
        private int _pd_status;
        /// <summary>
        /// Not stamped automatically; it reads DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _pd_addtime;
        private int _pd_addauthor;
        private string _pd_addauthorname;
        private string _pd_remarks;
        private string _pd_field1;
        private string _pd_field2;
        /// <summary>
        /// DOCTYPE and ZC are strings with no fixed set of values, and both default to null.
        /// </summary>
        private string _doctype;
        private string _zc;
        /// <summary>
        /// 获取或设置 PID
        /// </summary>
        public int PID
        {
            get { return _pid; }
            set { _pid = value; }
        }

        /// <summary>
        /// 获取或设置 PD_ID
        /// </summary>
        public string PD_ID
        {
            get { return _pd_id; }
            set { _pd_id = value; }
        }

        /// <summary>
        /// 获取或设置 PD_NAME
        /// </summary>
        public string PD_NAME
        {
            get { return _pd_name; }
            set { _pd_name = value; }
        }

        /// <summary>
        /// 获取或设置 PD_STARTDATE
        /// </summary>
        public DateTime PD_STARTDATE
        {
            get { return _pd_startdate; }
            set { _pd_startdate = value; }
        }

        /// <summary>
        /// 获取或设置 PD_ENDDATE
        /// </summary>
        public DateTime PD_ENDDATE
        {
            get { return _pd_enddate; }
            set { _pd_enddate = value; }
        }

        /// <summary>
        /// 获取或设置 PD_CUSTID
        /// </summary>
        public int PD_CUSTID
        {
            get { return _pd_custid; }
            set { _pd_custid = value; }
        }

        /// <summary>
        /// 获取或设置 PD_CUSTNAME
        /// </summary>
        public string PD_CUSTNAME
        {
            get { return _pd_custname; }
            set { _pd_custname = value; }
        }

        /// <summary>
        /// 获取或设置 PD_USERID
        /// </summary>
        public int PD_USERID
        {
            get { return _pd_userid; }
            set { _pd_userid = value; }
        }

        /// <summary>
        /// 获取或设置 PD_USERNAME
        /// </summary>
        public string PD_USERNAME
        {
            get { return _pd_username; }
            set { _pd_username = value; }
        }

        /// <summary>
        /// 获取或设置 PD_DETAILMONEY
        /// </summary>
        public decimal PD_DETAILMONEY
        {
            get { return _pd_detailmoney; }
            set { _pd_detailmoney = value; }
        }

        /// <summary>
        /// 获取或设置 PD_CUTMONEY
        /// </summary>
        public decimal PD_CUTMONEY
        {
            get { return _pd_cutmoney; }
            set { _pd_cutmoney = value; }
        }

        /// <summary>
        /// 获取或设置 PD_MOLDMONEY
        /// </summary>
        public decimal PD_MOLDMONEY
        {
            get { return _pd_moldmoney; }
            set { _pd_moldmoney = value; }
        }

        /// <summary>
        /// 获取或设置 PD_DYQ
        /// </summary>
        public string PD_DYQ
        {
            get { return _pd_dyq; }
            set { _pd_dyq = value; }
        }

        /// <summary>
        /// 获取或设置 PD_STATUS
        /// </summary>
        public int PD_STATUS
        {
            get { return _pd_status; }
            set { _pd_status = value; }
        }

        /// <summary>
        /// 获取或设置 PD_ADDTIME
        /// </summary>
        public DateTime PD_ADDTIME
        {
            get { return _pd_addtime; }
            set { _pd_addtime = value; }
        }

        /// <summary>
        /// 获取或设置 PD_ADDAUTHOR
        /// </summary>
        public int PD_ADDAUTHOR
        {
            get { return _pd_addauthor; }
            set { _pd_addauthor = value; }
        }

        /// <summary>
        /// 获取或设置 PD_ADDAUTHORNAME
        /// </summary>
        public string PD_ADDAUTHORNAME
        {
            get { return _pd_addauthorname; }
            set { _pd_addauthorname = value; }
        }

        /// <summary>
        /// 获取或设置 PD_REMARKS
        /// </summary>
        public string PD_REMARKS
        {
            get { return _pd_remarks; }
            set { _pd_remarks = value; }
        }

        /// <summary>
        /// 获取或设置 PD_FIELD1
        /// </summary>
        public string PD_FIELD1
        {
            get { return _pd_field1; }
            set { _pd_field1 = value; }
        }

        /// <summary>
        /// 获取或设置 PD_FIELD2
        /// </summary>
        public string PD_FIELD2
        {
            get { return _pd_field2; }
            set { _pd_field2 = value; }
        }

        /// <summary>
        /// 获取或设置 DOCTYPE
        /// </summary>
        public string DOCTYPE
        {
            get { return _doctype; }
            set { _doctype = value; }
        }

        /// <summary>
        /// 获取或设置 ZC
        /// </summary>
        public string ZC
        {
            get { return _zc; }
            set { _zc = value; }
        }		
		#endregion Model

    }
}
