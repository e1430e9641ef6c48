/*
 * Carries one customer record through plain get/set pairs: an int id; names and contact strings;
 * int province and city codes; an address; three decimal money totals; an apply date; a string
 * TREANER_ID; and four spare fields. The constructor sits before the fields but does nothing, so
 * every field starts at its type default. The class is [Serializable]. Its properties list set
 * before get, which does not change behaviour.
 */
using System;
namespace Model.TaoBao
{
	/// <summary>
	/// 元数据
	/// </summary>
    [Serializable]
    public class TB_CUSUMTER
	{
		public TB_CUSUMTER()
		{}
        #region Model
        private int _cust_id;
        private string _cust_name;
        private string _cust_tbname;
        private string _cust_mobile;
        /// <summary>
        /// CUST_MOBILE, CUST_TELEPONT and CUST_QQ are strings, so leading zeros and plus signs
        /// survive. No format is checked.
        /// </summary>
        private string _cust_telepont;
        private string _cust_qq;
        /// <summary>
        /// Province and city are ints that default to 0. Nothing checks that the city belongs to
        /// the province.
        /// </summary>
        private int _cust_province;
        private int _cust_city;
        private string _cust_address;
        /// <summary>
        /// The three money fields are independent decimals. With CUST_REBATESMONEY at 500 and
        /// CUST_GETEDMONEY at 200, CUST_USEMONEY is not derived as 300 here, and the class does not
        /// keep the three consistent.
        /// </summary>
        private decimal _cust_usemoney;
        /// <summary>
        /// _cust_RebatesMoney and _cust_GetedMoney use mixed case but back the upper-case
        /// properties CUST_REBATESMONEY and CUST_GETEDMONEY. Binary serialization records these
        /// private names, so renaming them changes the stored form.
        /// </summary>
        private decimal _cust_RebatesMoney;
        private decimal _cust_GetedMoney;
        /// <summary>
        /// Reads DateTime.MinValue until set.
        /// </summary>
        private DateTime _cust_applydate;
        /// <summary>
        /// A string key, while the customer's own id is an int. Nothing here resolves it.
        /// </summary>
        private string _treaner_id;
        private int _standby_field1;
        private decimal _standby_field2;
        private string _standby_field3;
        private string _standby_field4;
        /// <summary>
        /// 主键
        /// </summary>
        public int CUST_ID
        {
            set{ _cust_id=value;}
            get{return _cust_id;}
        }
        /// <summary>
        /// 客户姓名
        /// </summary>
        public string CUST_NAME
        {
            set{ _cust_name=value;}
            get{return _cust_name;}
        }
        /// <summary>
        /// 淘宝ID
        /// </summary>
        public string CUST_TBNAME
        {
            set{ _cust_tbname=value;}
            get{return _cust_tbname;}
        }
        /// <summary>
        /// 客户手机
        /// </summary>
        public string CUST_MOBILE
        {
            set{ _cust_mobile=value;}
            get{return _cust_mobile;}
        }
        /// <summary>
        /// 客户电话
        /// </summary>
        public string CUST_TELEPONT
        {
            set{ _cust_telepont=value;}
            get{return _cust_telepont;}
        }
        /// <summary>
        /// 客户QQ
        /// </summary>
        public string CUST_QQ
        {
            set{ _cust_qq=value;}
            get{return _cust_qq;}
        }
        /// <summary>
        /// 客户所在省
        /// </summary>
        public int CUST_PROVINCE
        {
            set{ _cust_province=value;}
            get{return _cust_province;}
        }
        /// <summary>
        /// 客户所在市
        /// </summary>
        public int CUST_CITY
        {
            set{ _cust_city=value;}
            get{return _cust_city;}
        }
        /// <summary>
        /// 客户详细地址
        /// </summary>
        public string CUST_ADDRESS
        {
            set{ _cust_address=value;}
            get{return _cust_address;}
        }
        /// <summary>
        /// 可用余额
        /// </summary>
        public decimal CUST_USEMONEY
        {
            set{ _cust_usemoney=value;}
            get{return _cust_usemoney;}
        }
        /// <summary>
        /// 累计返利金额
        /// </summary>
        public decimal CUST_REBATESMONEY
        {
            set{ _cust_RebatesMoney=value;}
            get{return _cust_RebatesMoney;}
        }
        /// <summary>
        /// 累计提现金额
        /// </summary>
        public decimal CUST_GETEDMONEY
        {
            set{ _cust_GetedMoney=value;}
            get{return _cust_GetedMoney;}
        }
        /// <summary>
        /// 申请加入日期
        /// </summary>
        public DateTime CUST_APPLYDATE
        {
            set{ _cust_applydate=value;}
            get{return _cust_applydate;}
        }
        /// <summary>
        /// 对应tenant的主键
        /// </summary>
        public string TREANER_ID
        {
            set{ _treaner_id=value;}
            get{return _treaner_id;}
        }
        /// <summary>
        /// 备用字段1
        /// </summary>
        public int STANDBY_FIELD1
        {
            set{ _standby_field1=value;}
            get{return _standby_field1;}
        }
        /// <summary>
        /// 备用字段2
        /// </summary>
        public decimal STANDBY_FIELD2
        {
            set{ _standby_field2=value;}
            get{return _standby_field2;}
        }
        /// <summary>
        /// 备用字段3
        /// </summary>
        public string STANDBY_FIELD3
        {
            set{ _standby_field3=value;}
            get{return _standby_field3;}
        }
        /// <summary>
        /// 备用字段4
        /// </summary>
        public string STANDBY_FIELD4
        {
            set{ _standby_field4=value;}
            get{return _standby_field4;}
        }
        #endregion Model

	}
}
