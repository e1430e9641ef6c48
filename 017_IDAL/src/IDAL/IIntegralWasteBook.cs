using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层IntegralWasteBook
    /// </summary>
    public interface IIntegralWasteBook
    {
        #region  成员方法
        string Add(Model.IntegralWasteBook model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.IntegralWasteBook model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string IntergalId);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string IntergalId);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.IntegralWasteBook GetModel(string IntergalId);
        /// <summary>
        /// 执行一条查询语句，返回查询结果（DataSet）。
        /// </summary>
        DataSet GetDataSet(string strSql);
        /// <summary>
        /// 执行一条查询语句，返回查询结果列表。
        /// </summary>
        IList<Model.IntegralWasteBook> GetList(string strSql);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetDataSet(string strWhat, string strWhere, string strOrderby);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.IntegralWasteBook> GetList(string strWhat, string strWhere, string strOrderby);
        IList<Model.IntegralWasteBook> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
