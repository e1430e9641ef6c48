using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层IMPORTBILL
    /// </summary>
    public interface IIMPORTBILL
    {
        #region  成员方法
        string Add(Model.IMPORTBILL model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.IMPORTBILL model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string IB_ID);
        bool Exists(string IB_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.IMPORTBILL GetModel(string IB_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.IMPORTBILL> GetList();
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        IList<Model.IMPORTBILL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        DataSet SP_DealLog_GetDealLog(int startIndex, int pageSize, string where, out int recordCount);
        /// <summary>
        /// 生成编号
        /// </summary>
        /// <returns></returns>
        string GetNewDealLogId();
        #endregion  成员方法
    }
}
