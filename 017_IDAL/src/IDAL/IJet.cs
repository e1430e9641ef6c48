using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层Jet
    /// </summary>
    public interface IJet
    {
        #region  成员方法
        /// <summary>
        /// 商品进货单提取商品资料
        /// </summary>
        bool P_GetProductArchive(string dbname,string tablename, string ckdm, string kwdm);
        bool P_GetProductArchive_SPKCB(string dbname, string tablename, string ckdm, string kwdm,string ProName);
        bool P_GetVIPInfo_Down(string dbname,string vip);
        /// <summary>
        /// 销售数据上传审核
        /// </summary>
        bool SalesUpCheck();
        /// <summary>
        /// 执行Sql返回DataSet
        /// </summary>
        DataSet RunSql(string strsql);
        /// <summary>
        /// 执行Sql返回影响行数
        /// </summary>
        int CountRunSql(string strsql);
        #endregion  成员方法
    }
}
