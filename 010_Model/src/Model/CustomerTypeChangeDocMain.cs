/*
 * Holds the header record of a customer type change document as plain properties backed by private
 * fields, with no logic of its own. It carries the change type, creator, review and deletion
 * stamps, plus eight reserved fields of mixed int, string and DateTime types. Nothing here
 * requires the review or deletion details to match their flags, so callers must keep them
 * consistent.
 */
using System;
namespace Model
{
    /// <summary>
    /// 类别：类，自定义类
    /// 功能：客户类别变更单-主单
    /// </summary>
    public class CustomerTypeChangeDocMain
    {
        public CustomerTypeChangeDocMain() { }
        #region 字段
        private string _change_id;
        /// <summary>
        /// 变更单号
        /// </summary>
        public string Change_ID { get { return _change_id; } set { _change_id = value; } }

        /// <summary>
        /// 变更类型(NEW_ADD-新增,CANCEL-注销)
        /// </summary>
        private string _change_type;
        /// <summary>
        /// The type is free text: the documented codes NEW_ADD and CANCEL are not checked here, so
        /// any string, including null, is accepted.
        /// </summary>
        public string Change_Type { get { return _change_type; } set { _change_type = value; } }


        /// <summary>
        /// 创建人
        /// </summary>
        private string _change_creator;
        public string Change_Creator { get { return _change_creator; } set { _change_creator = value; } }

        /// <summary>
        /// 创建日期
        /// </summary>
        private DateTime _change_createdate;
        /// <summary>
        /// DateTime is a value type, so an unset date reads as DateTime.MinValue rather than null.
        /// The same holds for the check, delete, BYZD7 and BYZD8 dates.
        /// </summary>
        public DateTime Change_CreateDate { get { return _change_createdate; } set { _change_createdate = value; } }
        /// <summary>
        /// 审核状态(0-未审核，1-已审核)
        /// </summary>
        private int _change_check;
        /// <summary>
        /// An int left unset is 0, which the documented codes treat as not yet reviewed, so a
        /// freshly constructed document starts out unreviewed. Values other than 0 and 1 are not
        /// rejected.
        /// </summary>
        public int Change_Check { get { return _change_check; } set { _change_check = value; } }
        /// <summary>
        /// 审核人
        /// </summary>
        private string _change_checker;
        /// <summary>
        /// The reviewer and the review date are set independently of Change_Check, so nothing here
        /// clears or fills them when the flag changes.
        /// </summary>
        public string Change_Checker { get { return _change_checker; } set { _change_checker = value; } }
        /// <summary>
        /// 审核日期
        /// </summary>
        private DateTime _change_checkdate;
        public DateTime Change_CheckDate { get { return _change_checkdate; } set { _change_checkdate = value; } }

        /// <summary>
        /// 删除标志
        /// </summary>
        private int _change_delete;
        /// <summary>
        /// This flag also reads 0 when unset. No value list is given for it, and the deleter and
        /// delete date are assigned separately from it.
        /// </summary>
        public int Change_Delete { get { return _change_delete; } set { _change_delete = value; } }

        /// <summary>
        /// 删除人
        /// </summary>
        private string _change_deleter;
        public string Change_Deleter { get { return _change_deleter; } set { _change_deleter = value; } }

        /// <summary>
        /// 删除日期
        /// </summary>
        private DateTime _change_deletedate;
        public DateTime Change_DeleteDate { get { return _change_deletedate; } set { _change_deletedate = value; } }

        /// <summary>
        /// 保留字段1
        /// </summary>
        private int _byzd1;
        /// <summary>
        /// The reserved ints default to 0 and the reserved strings to null.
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
        private DateTime _byzd7;
        public DateTime BYZD7 { get { return _byzd7; } set { _byzd7 = value; } }

        /// <summary>
        /// 保留字段8
        /// </summary>
        private DateTime _byzd8;
        public DateTime BYZD8 { get { return _byzd8; } set { _byzd8 = value; } }

        #endregion
    }
}
