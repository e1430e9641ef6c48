using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层RECORDTYPE
    /// </summary>
    public interface IRECORDTYPE
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.RECORDTYPE model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.RECORDTYPE model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int RT_ID);
        /// <summary>
        /// 得到最大ID
        /// </summary>
        int GetMaxId();
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int RT_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.RECORDTYPE GetModel(int RT_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetDataSet(string strSql);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.RECORDTYPE> GetList(string strSql);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetDataSet(string strWhat,string strWhere,string strOrderby);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.RECORDTYPE> GetList(string strWhat, string strWhere, string strOrderby);
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.RECORDTYPE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
