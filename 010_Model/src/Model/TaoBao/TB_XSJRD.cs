/*
 * Holds one record's values as a mutable data object. Each property reads and writes only its own
 * private field, with no validation or logic linking properties. Quantities are ints and money
 * amounts are decimals, stored side by side, so nothing here computes JE from SL or balances the
 * other quantity and amount properties against each other. The FH, ZF and YS flags each sit next
 * to a person and a date field, and all three parts of each group must be set separately. The
 * constructor sets nothing: ints and decimals start at 0, dates at DateTime.MinValue and strings
 * at null.
 */
namespace Model.TaoBao
{

    /// <summary>
    /// 实体类TB_XSJRD 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class TB_XSJRD
    {
        /// <summary>
        /// The empty constructor assigns no field, so every value starts at its type default until
        /// a caller sets it.
        /// </summary>
        public TB_XSJRD()
        { }
        #region Model
        private int _mid;
        /// <summary>
        /// 店铺id
        /// </summary>
        public int MID
        {
            set { _mid = value; }
            get { return _mid; }
        }

        private int _pid;
        /// <summary>
        /// 平台id
        /// </summary>
        public int PID
        {
            set { _pid = value; }
            get { return _pid; }
        }

        private int _tn_id;
        /// <summary>
        /// 淘宝配置文件（存储登录的账户密码）
        /// </summary>
        public int TN_ID
        {
            set { _tn_id = value; }
            get { return _tn_id; }
        }

        /// <summary>
        /// LSH is an int defaulting to 0; nothing here generates or increments it, so any numbering
        /// must come from the caller.
        /// </summary>
        private int _lsh;
        /// <summary>
        /// 流水号
        /// </summary>
        public int LSH
        {
            set { _lsh = value; }
            get { return _lsh; }
        }

        private string _djbh;
        /// <summary>
        /// 单据编号
        /// </summary>
        public string DJBH
        {
            set { _djbh = value; }
            get { return _djbh; }
        }

        /// <summary>
        /// An unassigned RQ reads as DateTime.MinValue, not null, because DateTime is a value type;
        /// the same holds for ZDRQ, FHRQ, ZFRQ and YSRQ.
        /// </summary>
        private System.DateTime _rq;
        /// <summary>
        /// 日期
        /// </summary>
        public System.DateTime RQ
        {
            set { _rq = value; }
            get { return _rq; }
        }

        private string _tb_no;
        /// <summary>
        /// 淘宝单号
        /// </summary>
        public string TB_NO
        {
            set { _tb_no = value; }
            get { return _tb_no; }
        }

        private string _ydjh;
        /// <summary>
        /// 原单据号
        /// </summary>
        public string YDJH
        {
            set { _ydjh = value; }
            get { return _ydjh; }
        }

        private int _td_id;
        /// <summary>
        /// 来往企业
        /// </summary>
        public int TD_ID
        {
            set { _td_id = value; }
            get { return _td_id; }
        }

        private int _dy_id;
        /// <summary>
        /// 对应ID
        /// </summary>
        public int DY_ID
        {
            set { _dy_id = value; }
            get { return _dy_id; }
        }

        private string _dydm;
        /// <summary>
        /// 对应代码
        /// </summary>
        public string DYDM
        {
            set { _dydm = value; }
            get { return _dydm; }
        }

        private string _dymc;
        /// <summary>
        /// 对应名称
        /// </summary>
        public string DYMC
        {
            set { _dymc = value; }
            get { return _dymc; }
        }

        private string _mj;
        /// <summary>
        /// 密级
        /// </summary>
        public string MJ
        {
            set { _mj = value; }
            get { return _mj; }
        }

        private int _sl;
        /// <summary>
        /// 数量
        /// </summary>
        public int SL
        {
            set { _sl = value; }
            get { return _sl; }
        }

        /// <summary>
        /// SL, SL_1, SL_2 and SL_3 are independent ints; for example SL 5, SL_1 3 and SL_2 4 are
        /// all stored as given, with no check that they add up.
        /// </summary>
        private int _sl_1;
        /// <summary>
        /// 实际数量（发货）
        /// </summary>
        public int SL_1
        {
            set { _sl_1 = value; }
            get { return _sl_1; }
        }

        private int _sl_2;
        /// <summary>
        /// 已退数量
        /// </summary>
        public int SL_2
        {
            set { _sl_2 = value; }
            get { return _sl_2; }
        }

        private int _sl_3;
        /// <summary>
        /// 补数量
        /// </summary>
        public int SL_3
        {
            set { _sl_3 = value; }
            get { return _sl_3; }
        }

        /// <summary>
        /// JE is stored, not derived: a caller recording 2 units at 10.50 must set 21.00 itself,
        /// because this class holds no unit price and does no multiplication.
        /// </summary>
        private decimal _je;
        /// <summary>
        /// 金额（数量*单价）
        /// </summary>
        public decimal JE
        {
            set { _je = value; }
            get { return _je; }
        }

        private decimal _je_1;
        /// <summary>
        /// 已退金额
        /// </summary>
        public decimal JE_1
        {
            set { _je_1 = value; }
            get { return _je_1; }
        }

        private decimal _je_2;
        /// <summary>
        /// 补金额
        /// </summary>
        public decimal JE_2
        {
            set { _je_2 = value; }
            get { return _je_2; }
        }

        private decimal _je_3;
        /// <summary>
        /// 预收款金额（预收转入金额）
        /// </summary>
        public decimal JE_3
        {
            set { _je_3 = value; }
            get { return _je_3; }
        }

        /// <summary>
        /// JE_4 is stored as given; nothing here reads BZ to fill it or subtracts it from JE.
        /// </summary>
        private decimal _je_4;
        /// <summary>
        /// 优惠金额（在交易备注中写有优点金额）
        /// </summary>
        public decimal JE_4
        {
            set { _je_4 = value; }
            get { return _je_4; }
        }

        private string _zdr;
        /// <summary>
        /// 制单人
        /// </summary>
        public string ZDR
        {
            set { _zdr = value; }
            get { return _zdr; }
        }

        private System.DateTime _zdrq;
        /// <summary>
        /// 制单人日期
        /// </summary>
        public System.DateTime ZDRQ
        {
            set { _zdrq = value; }
            get { return _zdrq; }
        }

        /// <summary>
        /// Setting FH does not fill FHR or FHRQ, so a record with FH set can still hold null and
        /// DateTime.MinValue there unless all three are assigned together.
        /// </summary>
        private int _fh;
        /// <summary>
        /// 复核（标志位）
        /// </summary>
        public int FH
        {
            set { _fh = value; }
            get { return _fh; }
        }

        private string _fhr;
        /// <summary>
        /// 复核人
        /// </summary>
        public string FHR
        {
            set { _fhr = value; }
            get { return _fhr; }
        }

        private System.DateTime _fhrq;
        /// <summary>
        /// 复核日期
        /// </summary>
        public System.DateTime FHRQ
        {
            set { _fhrq = value; }
            get { return _fhrq; }
        }

        /// <summary>
        /// ZF, ZFR and ZFRQ follow the same pattern: three independent fields that the caller must
        /// keep consistent.
        /// </summary>
        private int _zf;
        /// <summary>
        /// 作废标志位
        /// </summary>
        public int ZF
        {
            set { _zf = value; }
            get { return _zf; }
        }

        private string _zfr;
        /// <summary>
        /// 作废人
        /// </summary>
        public string ZFR
        {
            set { _zfr = value; }
            get { return _zfr; }
        }

        private System.DateTime _zfrq;
        /// <summary>
        /// 作废日期
        /// </summary>
        public System.DateTime ZFRQ
        {
            set { _zfrq = value; }
            get { return _zfrq; }
        }

        /// <summary>
        /// YS, YSR and YSRQ are likewise separate, so setting the flag alone leaves the person null
        /// and the date at DateTime.MinValue.
        /// </summary>
        private int _ys;
        /// <summary>
        /// 引用
        /// </summary>
        public int YS
        {
            set { _ys = value; }
            get { return _ys; }
        }

        private string _ysr;
        /// <summary>
        /// 引用人
        /// </summary>
        public string YSR
        {
            set { _ysr = value; }
            get { return _ysr; }
        }

        private System.DateTime _ysrq;
        /// <summary>
        /// 引用日期
        /// </summary>
        public System.DateTime YSRQ
        {
            set { _ysrq = value; }
            get { return _ysrq; }
        }

        /// <summary>
        /// BZ is free text and is null until assigned; nothing here limits its length or content.
        /// </summary>
        private string _bz;
        /// <summary>
        /// 备注（包含留言）
        /// </summary>
        public string BZ
        {
            set { _bz = value; }
            get { return _bz; }
        }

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
