using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层OPERATION
    /// </summary>
    public interface IOPERATION
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.OPERATION model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.OPERATION model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string OP_CODE);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string OP_CODE);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.OPERATION GetModel(string OP_CODE);
        /// <summary>
        /// 执行Sql语句，获得数据集
        /// </summary>
        /// <param name="strSql">Sql语句</param>
        DataSet GetDataSet(string strSql);
        /// <summary>
        /// 执行Sql语句，获得数据列表
        /// </summary>
        /// <param name="strSql">Sql语句</param>
        IList<Model.OPERATION> GetList(string strSql);
        /// <summary>
        /// 获得数据集
        /// </summary>
        /// <param name="strWhat">要取出的字段</param>
        /// <param name="strWhere">数据过滤条件(注意：不要加where)</param>
        /// <param name="strOrderby">排序条件</param>
        DataSet GetDataSet(string strWhat,string strWhere,string strOrderby);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="strWhat">要取出的字段</param>
        /// <param name="strWhere">数据过滤条件(注意：不要加where)</param>
        /// <param name="strOrderby">排序条件</param>
        IList<Model.OPERATION> GetList(string strWhat,string strWhere,string strOrderby);
        /// <summary>
        /// 分页获得数据列表
        /// </summary>
        IList<Model.OPERATION> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
