/*
 * Holds the header of a margin adjustment document as plain properties backed by private fields,
 * with no validation or behavior. Beyond the creator, review and note fields, it offers ten
 * reserved fields grouped by type: two ints, four strings, two decimals and two DateTimes.
 */
using System;
namespace Model
{
    /// <summary>
    /// 类别：类，自定义类
    /// 功能：利润调整
    /// </summary>
    public class MarginAdjust
    {
        public MarginAdjust() { }
        #region 字段
        private string _ma_id;
        /// <summary>
        /// 单号
        /// </summary>
        public string MA_ID { get { return _ma_id; } set { _ma_id = value; } }
               
        /// <summary>
        /// 创建人
        /// </summary>
        private string _ma_creator;
        public string MA_Creator { get { return _ma_creator; } set { _ma_creator = value; } }

        /// <summary>
        /// 创建日期
        /// </summary>
        private DateTime _ma_createdate;
        /// <summary>
        /// Unset dates read as DateTime.MinValue because DateTime is not nullable, so null cannot
        /// be used here to mean that no date was given.
        /// </summary>
        public DateTime MA_CreateDate { get { return _ma_createdate; } set { _ma_createdate = value; } }
        /// <summary>
        /// 审核状态(0-未审核，1-已审核)
        /// </summary>
        private int _ma_check;
        /// <summary>
        /// Reads 0, the documented not-reviewed code, when a new instance is built. Other int
        /// values are not rejected.
        /// </summary>
        public int MA_Check { get { return _ma_check; } set { _ma_check = value; } }
        /// <summary>
        /// 审核人
        /// </summary>
        private string _ma_checker;
        /// <summary>
        /// The reviewer and the review date are assigned independently of MA_Check, so nothing here
        /// keeps them consistent with the review flag.
        /// </summary>
        public string MA_Checker { get { return _ma_checker; } set { _ma_checker = value; } }
        /// <summary>
        /// 审核日期
        /// </summary>
        private DateTime _ma_checkdate;
        public DateTime MA_CheckDate { get { return _ma_checkdate; } set { _ma_checkdate = value; } }

        /// <summary>
        /// 备注
        /// </summary>
        private string _ma_note;
        public string MA_Note { get { return _ma_note; } set { _ma_note = value; } }

        /// <summary>
        /// 保留字段1
        /// </summary>
        private int _byzd1;
        /// <summary>
        /// The int reserves default to 0 and the string reserves to null.
        /// </summary>
        public int BYZD1 { get { return _byzd1; } set { _byzd1 = value; } }

        /// <summary>
        /// 保留字段2
        /// </summary>
        private int _byzd2;
        public int BYZD2 { get { return _byzd2; } set { _byzd2 = value; } }

        /// <summary>
        /// 保留字段3
        /// </summary>
        private string _byzd3;
        public string BYZD3 { get { return _byzd3; } set { _byzd3 = value; } }

        /// <summary>
        /// 保留字段4
        /// </summary>
        private string _byzd4;
        public string BYZD4 { get { return _byzd4; } set { _byzd4 = value; } }
        /// <summary>
        /// 保留字段5
        /// </summary>
        private string _byzd5;
        public string BYZD5 { get { return _byzd5; } set { _byzd5 = value; } }
        /// <summary>
        /// 保留字段6
        /// </summary>
        private string _byzd6;
        public string BYZD6 { get { return _byzd6; } set { _byzd6 = value; } }

        /// <summary>
        /// 保留字段7
        /// </summary>
        private decimal _byzd7;
        /// <summary>
        /// The decimal reserves start at 0m and hold exact base-ten values, unlike floating-point
        /// types.
        /// </summary>
        public decimal BYZD7 { get { return _byzd7; } set { _byzd7 = value; } }

        /// <summary>
        /// 保留字段8
        /// </summary>
        private decimal _byzd8;
        public decimal BYZD8 { get { return _byzd8; } set { _byzd8 = value; } }

        /// <summary>
        /// 保留字段9
        /// </summary>
        private DateTime _byzd9;
        /// <summary>
        /// Like the other dates, these read as DateTime.MinValue until they are assigned.
        /// </summary>
        public DateTime BYZD9 { get { return _byzd9; } set { _byzd9 = value; } }
        /// <summary>
        /// 保留字段10
        /// </summary>
        private DateTime _byzd10;
        public DateTime BYZD10 { get { return _byzd10; } set { _byzd10 = value; } }

        #endregion
    }
}
