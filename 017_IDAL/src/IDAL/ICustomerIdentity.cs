using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层CustomerIdentity
    /// </summary>
    public interface ICustomerIdentity
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.CustomerIdentity model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.CustomerIdentity model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int CI_ID);
        /// <summary>
        /// 获取最大编号
        /// </summary>
        int GetMaxId();
        /// <summary>
        /// 记录是否存在
        /// </summary>
        bool Exists(int CI_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.CustomerIdentity GetModel(int CI_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetDataSet(string strSql);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.CustomerIdentity> GetList(string strSql);
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        DataSet GetDataSet(string strWhat,string strWhere, string strOrderby);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.CustomerIdentity> GetList(string strWhat, string strWhere, string strOrderby);
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.CustomerIdentity> GetList(int pageSize,int pageIndex,string fldSort, bool sort, string strCondition, out int pageCount,out int count);
        #endregion  成员方法
    }
}
