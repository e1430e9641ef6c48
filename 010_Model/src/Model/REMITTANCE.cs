/*
 * Holds one record of fourteen values, each in a private field behind a get/set property with no
 * checks: two ints (R_ID, R_Valid), a decimal R_Amt, two DateTime values (R_AddTime, R_ValidTime)
 * and nine strings.
 */
using System;

namespace Model
{
    public class REMITTANCE
    {
		public REMITTANCE()
		{}
		#region Model
		private int _r_id;
		private string _r_usercode;
		private string _r_postmethod;
		private string _r_no;
		/// <summary>
		/// R_Amt is decimal, so amounts such as 0.10 keep their exact base-10 value, and it reads 0
		/// until set.
		/// </summary>
		private decimal _r_amt;
		private DateTime _r_addtime;
		private string _r_maker;
		private string _r_dst;
		private int _r_valid;
		private string _r_validor;
		private DateTime _r_validtime;
        private string _byzd1;
        private string _byzd2;
		public int R_ID
		{
			set{ _r_id=value;}
			get{return _r_id;}
		}
		public string R_UserCode
		{
			set{ _r_usercode=value;}
			get{return _r_usercode;}
		}
		public string R_PostMethod
		{
			set{ _r_postmethod=value;}
			get{return _r_postmethod;}
		}
		public string R_NO
		{
			set{ _r_no=value;}
			get{return _r_no;}
		}
		public decimal R_Amt
		{
			set{ _r_amt=value;}
			get{return _r_amt;}
		}
		public DateTime R_AddTime
		{
			set{ _r_addtime=value;}
			get{return _r_addtime;}
		}
		public string R_Maker
		{
			set{ _r_maker=value;}
			get{return _r_maker;}
		}
		public string R_DST
		{
			set{ _r_dst=value;}
			get{return _r_dst;}
		}
		public int R_Valid
		{
			set{ _r_valid=value;}
			get{return _r_valid;}
		}
		public string R_Validor
		{
			set{ _r_validor=value;}
			get{return _r_validor;}
		}
		public DateTime R_ValidTime
		{
			set{ _r_validtime=value;}
			get{return _r_validtime;}
		}
        public string BYZD1
        {
            set { _byzd1 = value; }
            get { return _byzd1; }
        }
        public string BYZD2
        {
            set { _byzd2 = value; }
            get { return _byzd2; }
        }
        /// <summary>
        /// _r_note and R_Note are declared after the other properties, but member order in a class
        /// has no effect on how they are stored or read.
        /// </summary>
        private string _r_note;
        public string R_Note
        {
            set { _r_note = value; }
            get { return _r_note; }
        }
		#endregion Model

    }
}
