using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层SYSPARAM
    /// </summary>
    public interface ISYSPARAM
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.SYSPARAM model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.SYSPARAM model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string SP_TYPE);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string SP_TYPE);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.SYSPARAM GetModel(string SP_TYPE);
        /// <summary>
        /// 根据SQL获取数据集
        /// </summary>
        DataSet GetDataSet(string strSql);
        /// <summary>
        /// 根据SQL查询数据
        /// </summary>
        /// <param name="strSql">查询语句</param>
        System.Collections.Generic.IList<Model.SYSPARAM> GetList(string strSql);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetDataSet(string strWhat, string strWhere, string strOrderby);
        /// <summary>
        /// 根据Where,orderBy 查询数据
        /// </summary>
        /// <param name="strWhat">查询字段</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="strOrderby">排序字段</param>
        System.Collections.Generic.IList<Model.SYSPARAM> GetList(string strWhat,string strWhere, string strOrderby);
        /// <summary>
        /// 查询列表
        /// </summary>
        /// <param name="pageSize">每页大小</param>
        /// <param name="pageIndex">当前页数</param>
        /// <param name="fldSort">排序字段</param>
        /// <param name="sort">True:升序;false:倒置</param>
        /// <param name="strCondition">过滤条件</param>
        /// <param name="pageCount">输出参数:总页数</param>
        /// <param name="count">输出参数:总记录数</param>
        /// <returns></returns>
        System.Collections.Generic.IList<Model.SYSPARAM> GetList(int pageSize, int pageIndex, string fldSort, bool sort,string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
