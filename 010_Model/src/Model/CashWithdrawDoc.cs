/*
 * Carries one cash-withdrawal document as settable fields: an ID, the creator and creation time, a
 * check flag with its checker and check time, a description, and eight spare fields of mixed
 * types. Nothing here is computed or validated, and setting one member never changes another.
 * Callers therefore set the check flag, the checker and the check date together.
 */
using System;
namespace Model
{
	/// <summary>
	/// CashWithdrawDoc:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class CashWithdrawDoc
	{
        public CashWithdrawDoc()
		{}
		#region Model
		private string _doc_id;
		private string _doc_creator;
		/// <summary>
		/// DateTime is a value type, so an unset date reads as DateTime.MinValue, not empty. Code
		/// that reads these members has to treat that value as the unset case.
		/// </summary>
		private DateTime _doc_createdate;
		/// <summary>
		/// An int with no range check, so any value can be stored, not just 0 or 1. A new object
		/// reads 0.
		/// </summary>
		private int _doc_check;
		private string _doc_checker;
		private DateTime _doc_checkdate;
		private string _doc_description;
		/// <summary>
		/// The spare fields differ in type. BYZD1 and BYZD2 are int (start at 0), BYZD3 and BYZD4
		/// are string (start null), BYZD5 and BYZD6 are decimal (start at 0), and BYZD7 and BYZD8
		/// are DateTime (start at MinValue).
		/// </summary>
		private int _byzd1;
		private int _byzd2;
		private string _byzd3;
		private string _byzd4;
        private decimal _byzd5;
        private decimal _byzd6;
        private DateTime _byzd7;
        private DateTime _byzd8;
		/// <summary>
		/// 单据名[CW#######]C=以新零售进销存模式计价W=取现
		/// </summary>
		public string Doc_ID
		{
			set{ _doc_id=value;}
			get{return _doc_id;}
		}
		/// <summary>
		/// 创建人用户名[########]
		/// </summary>
		public string Doc_Creator
		{
			set{ _doc_creator=value;}
			get{return _doc_creator;}
		}
		/// <summary>
		/// 默认为空,对这个单据操作时生成这个操作的具体时间(YYYY-mm-dd,hh:MM:ss)
		/// </summary>
		public DateTime Doc_CreateDate
		{
			set{ _doc_createdate=value;}
			get{return _doc_createdate;}
		}
		/// <summary>
		/// 默认值‘0’检查后修改值为‘1’
		/// </summary>
		public int Doc_Check
		{
			set{ _doc_check=value;}
			get{return _doc_check;}
		}
		/// <summary>
		/// 检查者的签字[########]
		/// </summary>
		public string Doc_Checker
		{
			set{ _doc_checker=value;}
			get{return _doc_checker;}
		}
		/// <summary>
		/// 默认空，这个字段对检查者操作时生成操作的具体时间(YYYY-mm-dd,hh:MM:ss)
		/// </summary>
		public DateTime Doc_CheckDate
		{
			set{ _doc_checkdate=value;}
			get{return _doc_checkdate;}
		}
		/// <summary>
		/// 提现说明[100]
		/// </summary>
		public string Doc_Description
		{
			set{ _doc_description=value;}
			get{return _doc_description;}
		}
		/// <summary>
		/// 备用字段1
		/// </summary>
		public int BYZD1
		{
			set{ _byzd1=value;}
			get{return _byzd1;}
		}
		/// <summary>
		/// 备用字段2
		/// </summary>
		public int BYZD2
		{
			set{ _byzd2=value;}
			get{return _byzd2;}
		}
		/// <summary>
		/// 备用字段3
		/// </summary>
		public string BYZD3
		{
			set{ _byzd3=value;}
			get{return _byzd3;}
		}
		/// <summary>
		/// 备用字段4
		/// </summary>
		public string BYZD4
		{
			set{ _byzd4=value;}
			get{return _byzd4;}
		}
        /// <summary>
        /// 备用字段5
        /// </summary>
        public decimal BYZD5
        {
            set { _byzd5 = value; }
            get { return _byzd5; }
        }
        /// <summary>
        /// 备用字段6
        /// </summary>
        public decimal BYZD6
        {
            set { _byzd6 = value; }
            get { return _byzd6; }
        }
        /// <summary>
        /// 备用字段7
        /// </summary>
        public DateTime BYZD7
        {
            set { _byzd7 = value; }
            get { return _byzd7; }
        }
        /// <summary>
        /// 备用字段8
        /// </summary>
        public DateTime BYZD8
        {
            set { _byzd8 = value; }
            get { return _byzd8; }
        }
		#endregion Model

	}
}
