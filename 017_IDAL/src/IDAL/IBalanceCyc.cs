using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层BalanceCyc
    /// </summary>
    public interface IBalanceCyc
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.BalanceCyc model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.BalanceCyc model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string BC_ID);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string BC_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.BalanceCyc GetModel(string BC_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetDataSet(string strSql);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.BalanceCyc> GetList(string strSql);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetDataSet(string strWhat,string strWhere,string strOrderby);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.BalanceCyc> GetList(string strWhat, string strWhere, string strOrderby);
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.BalanceCyc> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 获得废结算表列表
        /// </summary>
        /// <returns>废结算表列表(时间：DataSet)</returns>
        DataSet GetDayEndList();
        /// <summary>
        /// 获得指定结算日的订单列表
        /// </summary>
        /// <param name="DayEndDate">结算日</param>
        /// <returns>订单列表</returns>
        DataSet GetDayEndOrderList(string DayEndDate);
        /// <summary>
        /// 用事务执行多条sql语句
        /// </summary>
        /// <param name="l">需要执行的sql集合(sqlstring集合)</param>
        /// <returns></returns>
        bool InsertListWithTran(List<string> l);
        #endregion  成员方法
    }
}
