using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层FUNCTIONS
    /// </summary>
    public interface IFUNCTIONS
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model">模板层</param>
        /// <returns>增加后的ID 表主键</returns>
        string Add(Model.FUNCTIONS model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model">模板实例</param>
        /// <returns>返回是否成功</returns>
        bool Update(Model.FUNCTIONS model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="FUNC_CODE">索引ID</param>
        /// <returns>true or false</returns>
        bool Delete(string FUNC_CODE);
        /// <summary>
        /// 是否存在记录
        /// </summary>
        /// <param name="FUNC_CODE">索引ID</param>
        /// <returns>true or false</returns>
        bool Exists(string FUNC_CODE);
        /// <summary>
        /// 根据FUNC_CODE得到 一个数据实例(通过DataRow->ref)
        /// </summary>
        /// <param name="FUNC_CODE">索引ID</param>
        /// <returns>数据实例</returns>
        Model.FUNCTIONS GetModel(string FUNC_CODE);
        /// <summary>
        /// 根据自定义SQL得到 一个DataSet
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <returns>DataSet</returns>
        DataSet GetDataSet(string strSql);
        /// <summary>
        /// 根据自定义SQL返回 List
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <returns>IList</returns>
        IList<Model.FUNCTIONS> GetList(string strSql);
        /// <summary>
        /// 得到符合条件的数据列表
        /// </summary>
        /// <param name="strWhat">select 字段名 from 表名</param>
        /// <param name="strWhere">查询的where条件</param>
        /// <param name="strOrderby">排序规则字符。自已已经加了order by</param>
        /// <returns>DataSet</returns>
        DataSet GetDataSet(string strWhat, string strWhere, string strOrderby);
        /// <summary>
        /// 根据自定义SQL条件返回 List
        /// </summary>
        /// <param name="strWhat">select 字段名 from 表名</param>
        /// <param name="strWhere">查询的where条件</param>
        /// <param name="strOrderby">排序规则字符。自已已经加了order by</param>
        /// <returns>IList</returns>
        IList<Model.FUNCTIONS> GetList(string strWhat, string strWhere, string strOrderby);
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="pageSize">每页数量</param>
        /// <param name="pageIndex">当前第几页</param>
        /// <param name="fldSort">排序字段</param>
        /// <param name="sort">是否升序</param>
        /// <param name="strCondition">查询条件</param>
        /// <param name="pageCount">总页数</param>
        /// <param name="count">总行数</param>
        IList<Model.FUNCTIONS> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        string GetDM(string FUNC_CODE);
        void ADDLSH(string FUNC_CODE);
        void ADDLSH(string FUNC_CODE, SqlTransaction tran);
        DataSet GetAllFunctions();
        #endregion  成员方法
    }
}
