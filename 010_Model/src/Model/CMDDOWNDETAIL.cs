namespace Model
{
	/// <summary>
	/// 订单下达指令&amp;预排明细
    /// 备注：产品开发-单据
    /// </summary>
	public class CMDDOWNDETAIL
    {
		/// <summary>
		/// Every field starts as null and no setter trims, validates or rejects input, so a detail
		/// row can be built with any of its codes missing.
		/// </summary>
		public CMDDOWNDETAIL()
		{}
		#region Model
		private string _cdd_id;
		private string _cdd_detailid;
		private string _cdd_cmdcode;
		private string _cdd_colorcode;
		private string _cdd_sizecode;
		private string _cdd_note;
		private string _cdd_field1;
		private string _cdd_field2;
		/// <summary>
		/// 生产订单号
		/// </summary>
		public string CDD_ID
		{
			set{ _cdd_id=value;}
			get{return _cdd_id;}
		}
		/// <summary>
		/// 订单号
		/// </summary>
		public string CDD_DETAILID
		{
			// CDD_ID and CDD_DETAILID are independent strings; nothing here ties a detail row to
			// its order or prevents duplicate rows.
			set{ _cdd_detailid=value;}
			get{return _cdd_detailid;}
		}
		/// <summary>
		/// CMD码号
		/// </summary>
		public string CDD_CMDCODE
		{
			set{ _cdd_cmdcode=value;}
			get{return _cdd_cmdcode;}
		}
		/// <summary>
		/// 颜色
		/// </summary>
		public string CDD_COLORCODE
		{
			set{ _cdd_colorcode=value;}
			get{return _cdd_colorcode;}
		}
		/// <summary>
		/// 尺码
		/// </summary>
		public string CDD_SIZECODE
		{
			set{ _cdd_sizecode=value;}
			get{return _cdd_sizecode;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string CDD_NOTE
		{
			set{ _cdd_note=value;}
			get{return _cdd_note;}
		}
		/// <summary>
		/// 备用字段1
		/// </summary>
		public string CDD_FIELD1
		{
			set{ _cdd_field1=value;}
			get{return _cdd_field1;}
		}
		/// <summary>
		/// 备用字段2
		/// </summary>
		public string CDD_FIELD2
		{
			set{ _cdd_field2=value;}
			get{return _cdd_field2;}
		}
		#endregion Model

	}
}
