/*
 * Provides two stateless static paging searches over a caller-named table. Both delegate to
 * SqlHelper.PageList on SqlHelper.LocalSqlServer and return its DataSet, with the page count,
 * total row count and generated SQL text as out values. The only difference is the column
 * argument: the first overload passes null, and the second passes FieldName.
 */
using System.Data;
using DBUtility;
using Maticsoft.Common;

namespace BLL
{
    public class SearchControlBuess
    {
        #region Search
        /// <summary>
        /// 搜索功能
        /// </summary>
        /// <param name="pageSize">每页行数</param>
        /// <param name="pageIndex">当前第几页</param>
        /// <param name="strCondition">条件</param>
        /// <param name="pageCount">总页数</param>
        /// <param name="count">查询条数</param>
        public static DataSet Search(string dataTableName, string primaryKeyName, string strCondition,
            int pageSize, int pageIndex, out int pageCount, out int count, out string strSql)
        {
            // primaryKeyName fills two argument slots, each followed by false. strCondition is
            // forwarded unchanged, so the caller must supply any filter text already built.
            return SqlHelper.PageList(SqlHelper.LocalSqlServer, dataTableName, null, pageSize, pageIndex,
                primaryKeyName, false, strCondition, primaryKeyName, false,
                out pageCount, out count, out strSql);
        }

        /// <summary>
        /// 条件搜索功能
        /// </summary>
        public static DataSet Search(string dataTableName, string FieldName, string primaryKeyName, string strCondition,
            int pageSize, int pageIndex, out int pageCount, out int count, out string strSql)
        {
            return SqlHelper.PageList(SqlHelper.LocalSqlServer, dataTableName, FieldName, pageSize, pageIndex,
                primaryKeyName, false, strCondition, primaryKeyName, false,
                out pageCount, out count, out strSql);
        }
        #endregion
	}
}
