/*
 * Holds one detail record as a mutable data object whose properties each read and write a private
 * field with no checks. The empty constructor leaves the ints and decimals at 0 and the three
 * string properties at null.
 */
namespace Model
{

    /// <summary>
    /// 实体类TiChenMX 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class TiChenMX
    {
        public TiChenMX()
        { }
        #region Model
        private int _tcmx_id;
        public int TCMX_ID
        {
            set { _tcmx_id = value; }
            get { return _tcmx_id; }
        }

        private int _tc_id;
        public int TC_ID
        {
            set { _tc_id = value; }
            get { return _tc_id; }
        }

        private string _tc_qishu;
        /// <summary>
        /// TC_QiShu is stored as text, so values such as "01" and "1" stay distinct and nothing
        /// parses them as numbers.
        /// </summary>
        public string TC_QiShu
        {
            set { _tc_qishu = value; }
            get { return _tc_qishu; }
        }

        private decimal _app_money;
        public decimal APP_Money
        {
            set { _app_money = value; }
            get { return _app_money; }
        }

        /// <summary>
        /// The BYZD slots have fixed types: 1 and 2 are decimal, 3 and 4 string, 5 and 6 int, so a
        /// value must match the type of the slot it goes into.
        /// </summary>
        private decimal _byzd1;
        /// <summary>
        /// 留存金额
        /// </summary>
        public decimal BYZD1
        {
            set { _byzd1 = value; }
            get { return _byzd1; }
        }

        private decimal _byzd2;
        public decimal BYZD2
        {
            set { _byzd2 = value; }
            get { return _byzd2; }
        }

        private string _byzd3;
        /// <summary>
        /// 备用字段3
        /// </summary>
        public string BYZD3
        {
            set { _byzd3 = value; }
            get { return _byzd3; }
        }

        private string _byzd4;
        /// <summary>
        /// 备用字段4
        /// </summary>
        public string BYZD4
        {
            set { _byzd4 = value; }
            get { return _byzd4; }
        }

        private int _byzd5;
        /// <summary>
        /// 备用字段5
        /// </summary>
        public int BYZD5
        {
            set { _byzd5 = value; }
            get { return _byzd5; }
        }

        private int _byzd6;
        /// <summary>
        /// 备用字段6
        /// </summary>
        public int BYZD6
        {
            set { _byzd6 = value; }
            get { return _byzd6; }
        }

        #endregion Model

    }
}
