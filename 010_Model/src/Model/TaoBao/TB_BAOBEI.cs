using System;
namespace Model.TaoBao
{
     
	/// <summary>
	/// 实体类TB_BAOBEI 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TB_BAOBEI
	{
		/// <summary>
		/// A flat holder for one listing row, where every setter stores the value as given. Ints
		/// and decimals start at 0, strings at null, and FBSJ and TJRQ at DateTime.MinValue.
		/// </summary>
		public TB_BAOBEI()
		{}
		#region Model
		private int _mid;
		private int _tn_id;
		private int _pid;
		private int _lm_id;
		private int _dm_id;
		private string _xjcd;
		private int _dq_id;
		private string _csfs;
		private decimal _ykj;
		private decimal _tgj;
		private int _tgsl;
		private int _bbsl;
		private int _jj;
		private decimal _jje;
		private string _yxq;
		private string _yfcd;
		private string _fkfs;
		private int _yfmb;
		private decimal _py;
		private decimal _kd;
		private decimal _ems;
		private int _cfb;
		private int _fp;
		private int _bx;
		private int _cf;
		private int _fc;
		private int _cc;
		private int _hydz;
		private int _dsfb;
		private DateTime _fbsj;
		private string _xqgs;
		private string _bbms;
		private int _zd;
		private int _ty;
		private int _tj;
		private DateTime _tjrq;
		private int _ischanged;
		private string _bbmc;
		private int _mb_id;
		private int _sp_id;
		private int _gg1_id;
		private string _dqdm;
		private string _dqmc;
		private string _lmdm;
		private string _lmmc;
		private string _field1;
		private string _field2;
		public int MID
		{
			set{ _mid=value;}
			get{return _mid;}
		}
		/// <summary>
		/// TN_ID
		/// </summary>
		public int TN_ID
		{
			set{ _tn_id=value;}
			get{return _tn_id;}
		}
		/// <summary>
		///  产品ID
		/// </summary>
		public int PID
		{
			set{ _pid=value;}
			get{return _pid;}
		}
		/// <summary>
		///  栏目ID
		/// </summary>
		public int LM_ID
		{
			set{ _lm_id=value;}
			get{return _lm_id;}
		}
		/// <summary>
		/// DM_ID
		/// </summary>
		public int DM_ID
		{
			set{ _dm_id=value;}
			get{return _dm_id;}
		}
		/// <summary>
		///  货源地
		/// </summary>
		public string XJCD
		{
			set{ _xjcd=value;}
			get{return _xjcd;}
		}
		/// <summary>
		/// 地区 DQ_ID
		/// </summary>
		public int DQ_ID
		{
			set{ _dq_id=value;}
			get{return _dq_id;}
		}
		/// <summary>
		/// 出售方式
		/// </summary>
		public string CSFS
		{
			set{ _csfs=value;}
			get{return _csfs;}
		}
		/// <summary>
		///  一口价
		/// </summary>
		public decimal YKJ
		{
			set{ _ykj=value;}
			get{return _ykj;}
		}
		/// <summary>
		/// 团购价
		/// </summary>
		public decimal TGJ
		{
			set{ _tgj=value;}
			get{return _tgj;}
		}
		/// <summary>
		/// 拼团实际人数
		/// </summary>
		public int TGSL
		{
			// TGSL and BBSL are separate fields, and nothing keeps the displayed count in line
			// with the real one, so either may be larger.
			set{ _tgsl=value;}
			get{return _tgsl;}
		}
		/// <summary>
		/// 拼团显示人数
		/// </summary>
		public int BBSL
		{
			set{ _bbsl=value;}
			get{return _bbsl;}
		}
		/// <summary>
		/// 库存
		/// </summary>
		public int JJ
		{
			// Stock is a plain int with no lower bound, so a negative value set by a caller is
			// kept as it is.
			set{ _jj=value;}
			get{return _jj;}
		}
		/// <summary>
		/// 金价
		/// </summary>
		public decimal JJE
		{
			set{ _jje=value;}
			get{return _jje;}
		}
		/// <summary>
		/// 上下架时间
		/// </summary>
		public string YXQ
		{
			// Held as a string, not a DateTime, so no parsing or format check happens here.
			// Readers must parse it themselves.
			set{ _yxq=value;}
			get{return _yxq;}
		}
		/// <summary>
		/// 发货城市
		/// </summary>
		public string YFCD
		{
			set{ _yfcd=value;}
			get{return _yfcd;}
		}
		/// <summary>
		/// 付款方式
		/// </summary>
		public string FKFS
		{
			set{ _fkfs=value;}
			get{return _fkfs;}
		}
		/// <summary>
		/// 运费模板
		/// </summary>
		public int YFMB
		{
			set{ _yfmb=value;}
			get{return _yfmb;}
		}
		/// <summary>
		/// 平邮
		/// </summary>
		public decimal PY
		{
			set{ _py=value;}
			get{return _py;}
		}
		/// <summary>
		/// 快递
		/// </summary>
		public decimal KD
		{
			set{ _kd=value;}
			get{return _kd;}
		}
		/// <summary>
		/// EMS
		/// </summary>
		public decimal EMS
		{
			set{ _ems=value;}
			get{return _ems;}
		}
		/// <summary>
		/// 橱窗推荐
		/// </summary>
		public int CFB
		{
			set{ _cfb=value;}
			get{return _cfb;}
		}
		/// <summary>
		/// 发票  FP
		/// </summary>
		public int FP
		{
			set{ _fp=value;}
			get{return _fp;}
		}
		/// <summary>
		/// 保修
		/// </summary>
		public int BX
		{
			set{ _bx=value;}
			get{return _bx;}
		}
		/// <summary>
		/// 橱窗推荐
		/// </summary>
		public int CF
		{
			// CF carries the same summary as CFB, but the two are separate fields and setting one
			// leaves the other unchanged.
			set{ _cf=value;}
			get{return _cf;}
		}
		/// <summary>
		/// FC
		/// </summary>
		public int FC
		{
			set{ _fc=value;}
			get{return _fc;}
		}
		public int CC
		{
			set{ _cc=value;}
			get{return _cc;}
		}
		/// <summary>
		/// HYDZ
		/// </summary>
		public int HYDZ
		{
			set{ _hydz=value;}
			get{return _hydz;}
		}
		/// <summary>
		/// 淘宝VIP
		/// </summary>
		public int DSFB
		{
			set{ _dsfb=value;}
			get{return _dsfb;}
		}
		/// <summary>
		/// 发布时间
		/// </summary>
		public DateTime FBSJ
		{
			set{ _fbsj=value;}
			get{return _fbsj;}
		}
		/// <summary>
		/// 详情模板
		/// </summary>
		public string XQGS
		{
			set{ _xqgs=value;}
			get{return _xqgs;}
		}
		/// <summary>
		/// 拼团描述
		/// </summary>
		public string BBMS
		{
			set{ _bbms=value;}
			get{return _bbms;}
		}
		/// <summary>
		/// 包邮    ZD
		/// </summary>
		public int ZD
		{
			set{ _zd=value;}
			get{return _zd;}
		}
		/// <summary>
		/// 自动下架
		/// </summary>
		public int TY
		{
			set{ _ty=value;}
			get{return _ty;}
		}
		public int TJ
		{
			set{ _tj=value;}
			get{return _tj;}
		}
		public DateTime TJRQ
		{
			set{ _tjrq=value;}
			get{return _tjrq;}
		}
		/// <summary>
		/// An int flag that nothing in this class sets. It changes only when a caller assigns it,
		/// not when another property is updated.
		/// </summary>
		public int IsChanged
		{
			set{ _ischanged=value;}
			get{return _ischanged;}
		}
		/// <summary>
		/// 宝贝名称BBMC
		/// </summary>
		public string BBMC
		{
			set{ _bbmc=value;}
			get{return _bbmc;}
		}
		/// <summary>
		///  MB_ID
		/// </summary>
		public int MB_ID
		{
			set{ _mb_id=value;}
			get{return _mb_id;}
		}
		/// <summary>
		/// SP_ID
		/// </summary>
		public int SP_ID
		{
			set{ _sp_id=value;}
			get{return _sp_id;}
		}
		/// <summary>
		///  GG1_ID
		/// </summary>
		public int GG1_ID
		{
			set{ _gg1_id=value;}
			get{return _gg1_id;}
		}
		/// <summary>
		/// 地域代码
		/// </summary>
		public string DQDM
		{
			// The code and name pairs DQDM with DQMC and LMDM with LMMC sit beside the numeric
			// DQ_ID and LM_ID. None is derived from another, so all must be set together.
			set{ _dqdm=value;}
			get{return _dqdm;}
		}
		/// <summary>
		/// 地域名称
		/// </summary>
		public string DQMC
		{
			set{ _dqmc=value;}
			get{return _dqmc;}
		}
		/// <summary>
		/// 栏目代码
		/// </summary>
		public string LMDM
		{
			set{ _lmdm=value;}
			get{return _lmdm;}
		}
		/// <summary>
		/// 栏目名称
		/// </summary>
		public string LMMC
		{
			set{ _lmmc=value;}
			get{return _lmmc;}
		}
		/// <summary>
		/// field1 and field2 keep their lowercase names, so mapping by exact name has to match that
		/// case.
		/// </summary>
		public string field1
		{
			set{ _field1=value;}
			get{return _field1;}
		}
		public string field2
		{
			set{ _field2=value;}
			get{return _field2;}
		}
		#endregion Model

	}
}
