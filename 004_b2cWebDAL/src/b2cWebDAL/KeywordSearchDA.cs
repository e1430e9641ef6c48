using System;
using SiteCommon;
using b2cCommon;

namespace b2cWebDAL
{
    /// <summary>
    /// 热门搜索关键字
    /// </summary>
    public class KeywordSearchDA
    {
        /// <summary>
        /// 记录搜索关键字(已有则搜索次数加1)
        /// </summary>
        /// <param name="keyword">关键字</param>
        /// <returns>返回错误信息</returns>
        public string AddKeyword(string keyword)
        {
            int recordCount;
            keyword = Common.SqlReplace(keyword);
            string strSql = "update KeywordSearch set SearchCount = SearchCount + 1, LastSearchTime = GETDATE() where Keyword = '" + keyword + "'";
            string ret = SqlManager.MySqlHelper.ExecNonSql(strSql, out recordCount);
            if (ret.Equals(def.SUCCESS) && recordCount == 0)
            {
                strSql = "insert into KeywordSearch (Keyword, SearchCount) values ('" + keyword + "', 1)";
                ret = SqlManager.MySqlHelper.ExecNonSql(strSql, out recordCount);
            }
            return ret;
        }
    }
}
