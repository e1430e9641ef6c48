/*
 * Holds one row of values as a mutable data object. Each public property reads and writes only its
 * own private backing field, with no validation, conversion or shared state. The parameterless
 * constructor sets nothing, so a new instance has 0 in every int and decimal property,
 * DateTime.MinValue in FBSJ and null in every string until a caller assigns them. Properties can
 * be set in any order, and no property constrains another, such as CSFS against YKJ or TGJ, or
 * YFMB against the freight amounts.
 */
namespace Model.TaoBao
{

    /// <summary>
    /// 实体类TB_MUBAN 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class TB_MUBAN
    {
        /// <summary>
        /// The empty constructor leaves every backing field at its type default, so callers must
        /// fill each value they rely on through setters or an object initializer.
        /// </summary>
        public TB_MUBAN()
        { }
        #region Model
        /// <summary>
        /// A plain int with no range check; 0 is both the default and a value a caller can set, so
        /// an unassigned MID cannot be told apart from an explicit 0.
        /// </summary>
        private int _mid;
        /// <summary>
        /// 店铺ID
        /// </summary>
        public int MID
        {
            set { _mid = value; }
            get { return _mid; }
        }

        private int _tn_id;
        /// <summary>
        /// 淘宝配置表ID
        /// </summary>
        public int TN_ID
        {
            set { _tn_id = value; }
            get { return _tn_id; }
        }

        private int _pid;
        /// <summary>
        /// 平台ID
        /// </summary>
        public int PID
        {
            set { _pid = value; }
            get { return _pid; }
        }

        private int _dm_id;
        /// <summary>
        /// 宝贝代码
        /// </summary>
        public int DM_ID
        {
            set { _dm_id = value; }
            get { return _dm_id; }
        }

        private int _tgsl;
        /// <summary>
        /// 淘宝数量
        /// </summary>
        public int TGSL
        {
            set { _tgsl = value; }
            get { return _tgsl; }
        }

        /// <summary>
        /// YFMB is an int, so values other than the 0 and 1 listed in its doc comment are stored as
        /// given; code that branches on it has to handle them itself.
        /// </summary>
        private int _yfmb;
        /// <summary>
        /// 是否运费模板当前价格（0-仅宝贝当前价格，1-有运费模板）
        /// </summary>
        public int YFMB
        {
            set { _yfmb = value; }
            get { return _yfmb; }
        }

        /// <summary>
        /// DateTime is a value type, so an unassigned FBSJ reads as DateTime.MinValue rather than
        /// null; a check for "no publish time" must compare against that value.
        /// </summary>
        private System.DateTime _fbsj;
        /// <summary>
        /// 发布时间
        /// </summary>
        public System.DateTime FBSJ
        {
            set { _fbsj = value; }
            get { return _fbsj; }
        }

        /// <summary>
        /// XQGS keeps its codes as a string, not an int, so comparisons must use "0" or "1" in text
        /// form, and null means it was never set.
        /// </summary>
        private string _xqgs;
        /// <summary>
        /// 详情格式（0-网店，1-淘宝）
        /// </summary>
        public string XQGS
        {
            set { _xqgs = value; }
            get { return _xqgs; }
        }

        private string _bbms;
        /// <summary>
        /// 版本描述
        /// </summary>
        public string BBMS
        {
            set { _bbms = value; }
            get { return _bbms; }
        }

        /// <summary>
        /// JJ is an int while JJE is a decimal; both are stored independently and nothing here
        /// derives one from the other or applies either to a price.
        /// </summary>
        private int _jj;
        /// <summary>
        /// 加价
        /// </summary>
        public int JJ
        {
            set { _jj = value; }
            get { return _jj; }
        }

        /// <summary>
        /// Decimal keeps exact base-10 amounts, so a markup of 1.10 reads back as 1.10 with no
        /// binary rounding; the value is stored exactly as given.
        /// </summary>
        private decimal _jje;
        /// <summary>
        /// 加价额
        /// </summary>
        public decimal JJE
        {
            set { _jje = value; }
            get { return _jje; }
        }

        /// <summary>
        /// YXQ is free text; nothing parses it, so whether it holds a day count or a time depends
        /// entirely on what the writer stored.
        /// </summary>
        private string _yxq;
        /// <summary>
        /// 有效期（剩余天数或时间）
        /// </summary>
        public string YXQ
        {
            set { _yxq = value; }
            get { return _yxq; }
        }

        private string _yfcd;
        /// <summary>
        /// 运费承担方
        /// </summary>
        public string YFCD
        {
            set { _yfcd = value; }
            get { return _yfcd; }
        }

        private string _fkfs;
        /// <summary>
        /// 付款方式
        /// </summary>
        public string FKFS
        {
            set { _fkfs = value; }
            get { return _fkfs; }
        }

        private string _bbdm;
        /// <summary>
        /// 版本代码
        /// </summary>
        public string BBDM
        {
            set { _bbdm = value; }
            get { return _bbdm; }
        }

        private string _dqdm;
        /// <summary>
        /// 到期代码
        /// </summary>
        public string DQDM
        {
            set { _dqdm = value; }
            get { return _dqdm; }
        }

        private string _dqmc;
        /// <summary>
        /// 到期名称
        /// </summary>
        public string DQMC
        {
            set { _dqmc = value; }
            get { return _dqmc; }
        }

        private string _lmdm;
        /// <summary>
        /// 类目代码
        /// </summary>
        public string LMDM
        {
            set { _lmdm = value; }
            get { return _lmdm; }
        }

        private string _lmmc;
        /// <summary>
        /// 类目名称
        /// </summary>
        public string LMMC
        {
            set { _lmmc = value; }
            get { return _lmmc; }
        }

        /// <summary>
        /// PY, KD and EMS are three separate decimal amounts defaulting to 0; nothing here picks
        /// among them or links them to YFMB.
        /// </summary>
        private decimal _py;
        /// <summary>
        /// 平邮
        /// </summary>
        public decimal PY
        {
            set { _py = value; }
            get { return _py; }
        }

        private decimal _kd;
        /// <summary>
        /// 快递
        /// </summary>
        public decimal KD
        {
            set { _kd = value; }
            get { return _kd; }
        }

        private decimal _ems;
        /// <summary>
        /// EMS
        /// </summary>
        public decimal EMS
        {
            set { _ems = value; }
            get { return _ems; }
        }

        /// <summary>
        /// CFB and CF are two distinct int properties with near-identical doc comments; each keeps
        /// its own value, and setting one leaves the other unchanged.
        /// </summary>
        private int _cfb;
        /// <summary>
        /// 橱窗(把宝贝设为橱窗推荐)
        /// </summary>
        public int CFB
        {
            set { _cfb = value; }
            get { return _cfb; }
        }

        private int _fp;
        /// <summary>
        /// 发票（卖家出具普通发票）
        /// </summary>
        public int FP
        {
            set { _fp = value; }
            get { return _fp; }
        }

        private int _bx;
        /// <summary>
        /// 保修（卖家提供保修）
        /// </summary>
        public int BX
        {
            set { _bx = value; }
            get { return _bx; }
        }

        private int _cf;
        /// <summary>
        /// 橱窗（橱窗推荐）
        /// </summary>
        public int CF
        {
            set { _cf = value; }
            get { return _cf; }
        }

        private int _fc;
        /// <summary>
        /// 放入仓库（当宝贝下架时同时放进出售中仓库）
        /// </summary>
        public int FC
        {
            set { _fc = value; }
            get { return _fc; }
        }

        private int _cc;
        /// <summary>
        /// 存草稿（把宝贝放入草稿箱）
        /// </summary>
        public int CC
        {
            set { _cc = value; }
            get { return _cc; }
        }

        private int _hydz;
        /// <summary>
        /// 会员打折
        /// </summary>
        public int HYDZ
        {
            set { _hydz = value; }
            get { return _hydz; }
        }

        private int _dsfb;
        /// <summary>
        /// 定时发布
        /// </summary>
        public int DSFB
        {
            set { _dsfb = value; }
            get { return _dsfb; }
        }

        private int _bbsl;
        /// <summary>
        /// 版本数量
        /// </summary>
        public int BBSL
        {
            set { _bbsl = value; }
            get { return _bbsl; }
        }

        private string _bbmc;
        /// <summary>
        /// 版本名称
        /// </summary>
        public string BBMC
        {
            set { _bbmc = value; }
            get { return _bbmc; }
        }

        private int _lm_id;
        /// <summary>
        /// 类目ID
        /// </summary>
        public int LM_ID
        {
            set { _lm_id = value; }
            get { return _lm_id; }
        }

        private string _xjcd;
        /// <summary>
        /// 宝贝新旧程度
        /// </summary>
        public string XJCD
        {
            set { _xjcd = value; }
            get { return _xjcd; }
        }

        private int _dq_id;
        /// <summary>
        /// 到期ID
        /// </summary>
        public int DQ_ID
        {
            set { _dq_id = value; }
            get { return _dq_id; }
        }

        /// <summary>
        /// CSFS stores its sale-type code as a string; nothing checks that YKJ or TGJ is filled to
        /// match the chosen code, so a "2" with YKJ set is stored as is.
        /// </summary>
        private string _csfs;
        /// <summary>
        /// 出售方式代码（1-一口价，2-拍卖，3-一口价和拍卖）
        /// </summary>
        public string CSFS
        {
            set { _csfs = value; }
            get { return _csfs; }
        }

        private decimal _ykj;
        /// <summary>
        /// 一口价
        /// </summary>
        public decimal YKJ
        {
            set { _ykj = value; }
            get { return _ykj; }
        }

        private decimal _tgj;
        /// <summary>
        /// 拖拽价（起拍价）
        /// </summary>
        public decimal TGJ
        {
            set { _tgj = value; }
            get { return _tgj; }
        }

        /// <summary>
        /// field1 and field2 are string slots with no fixed meaning in this class; whatever a
        /// caller stores, including null, is returned unchanged.
        /// </summary>
        private string _field1;
        /// <summary>
        /// 自定义1
        /// </summary>
        public string field1
        {
            set { _field1 = value; }
            get { return _field1; }
        }

        private string _field2;
        /// <summary>
        /// 自定义2
        /// </summary>
        public string field2
        {
            set { _field2 = value; }
            get { return _field2; }
        }

        #endregion Model

    }
}
