/*
 * Pairs a commodity code with a commodity-type code as two plain strings. Both start null and are
 * stored unchecked, so any link to other tables is kept elsewhere.
 */
namespace Model
{
	/// <summary>
	/// COMMODITY_CT:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class COMMODITY_CT
	{
        public COMMODITY_CT()
		{}
		#region Model
		private string _cct_cmodcode;
		private string _cct_comdtypecode;
		/// <summary>
		/// 商品代码
		/// </summary>
		public string CCT_CMODCODE
		{
			set{ _cct_cmodcode=value;}
			get{return _cct_cmodcode;}
		}
		/// <summary>
		/// 商品属性代码
		/// </summary>
		public string CCT_COMDTYPECODE
		{
			set{ _cct_comdtypecode=value;}
			get{return _cct_comdtypecode;}
		}
		#endregion Model

	}
}
