/*
 * Loads RecordType rows by building SQL text and running it through MySqlHelper.ExecDatasetSql,
 * which returns a status string along with a DataSet. Each method returns that status string and
 * fills its out parameter only when the status is "000000". GetTypeList does the filtering, and
 * the three wrappers call it with IsDel set to -1, 0 or 1.
 */
using System;
using System.Collections.Generic;

using static SQLServerDAL.SqlManager;
using Model;
using System.Data;

namespace SQLServerDAL.CustomerServiceDA
{
    using RECORDTYPE = Model.RECORDTYPE;
    public class RecordTypeDA
    {

        #region 获取指定回访类型
        /// <summary>
        /// 获取指定回访类型
        /// </summary>
        /// <param name="typeId">回访类型编号</param>
        /// <param name="type">回访类型</param>
        public string GetRecordTypeById(int typeId, out Model.RECORDTYPE type)
        {
            // The out value stays null unless the query succeeds and finds a row.
            type = null;
            // typeId is an int, so the concatenated text is always a plain number, e.g. RT_ID = 5.
            string sql = "select * from RecordType where RT_ID = " + typeId;
            DataSet ds;
            string result = MySqlHelper.ExecDatasetSql(sql, out ds);
            if (result.Equals("000000"))
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    type = new Model.RECORDTYPE();
                    // Load fills the new model from the first row only.
                    type.Load(dr);

                }
                else
                {
                    // The query worked but matched nothing, so this code is returned in place of
                    // "000000", with type still null.
                    return "100001";
                }
            }
            // Any other status from ExecDatasetSql is passed back unchanged, with type null.
            return result;
        }
        #endregion

        #region 获取回访类型
        /// <summary>
        /// 获取回访类型
        /// </summary>
        /// <param name="isDel">-1表示全部，0表示可用的，1表示删除的</param>
        /// <param name="typeList">返回回访类型列表</param>
        /// <returns>返回000000表示正常</returns>
        public string GetTypeList(int isDel, out List<Model.RECORDTYPE> typeList, string where)
        {
            DataSet ds;
            // Stays null on a failed query. A successful query with no rows gives an empty list.
            typeList = null;
            string sql = "select * from RecordType";
            // With -1 there is no IsDel filter. For isDel 0 and where "X=1" the text becomes
            // select * from RecordType where IsDel= 0 and X=1. For isDel -1 it becomes select *
            // from RecordType where X=1.
            if (isDel != -1)
            {
                sql = sql + " where IsDel= " + isDel;
                if (!string.IsNullOrEmpty(where))
                    sql = sql + " and " + where;
            }
            else if (!string.IsNullOrEmpty(where))
            {
                sql = sql + " where " + where;
            }
            string result = MySqlHelper.ExecDatasetSql(sql, out ds);
            if (result.Equals("000000"))
            {
                // The list is sized up front to the row count, and each row is loaded into its own
                // RECORDTYPE.
                typeList = new List<RECORDTYPE>(ds.Tables[0].Rows.Count);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    RECORDTYPE l = new RECORDTYPE();
                    l.Load(dr);
                    typeList.Add(l);
                }
            }
            return result;
        }
        #endregion

        #region 获取所有的回访类型
        /// <summary>
        /// 获取所有的回访类型
        /// </summary>
        /// <param name="typeList">返回回访类型列表</param>
        /// <returns></returns>
        public string GetAllTypeList(out List<Model.RECORDTYPE> typeList)
        {
            // -1 with an empty condition returns every row, whatever its IsDel value.
            return GetTypeList(-1, out typeList, "");
        }
        #endregion

        #region 获取可用的回访类型
        /// <summary>
        /// 按条件获取可用的回访类型
        /// </summary>
        /// <param name="where">筛选条件</param>
        /// <param name="typeList">返回回访类型列表</param>
        /// <returns></returns>
        public string GetUsingTypeList(out List<Model.RECORDTYPE> typeList, string where)
        {
            // Restricts to IsDel = 0, and the caller's condition is added to that with "and".
            return GetTypeList(0, out typeList, where);
        }
        #endregion

        #region 获取已删除的回访类型
        public string GetDeletedTypeList(out List<Model.RECORDTYPE> typeList)
        {
            // Restricts to IsDel = 1, with no extra condition.
            return GetTypeList(1, out typeList, "");
        }
        #endregion

    }
}
