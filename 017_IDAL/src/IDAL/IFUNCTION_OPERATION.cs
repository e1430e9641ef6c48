using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层FUNCTION_OPERATION
    /// </summary>
    public interface IFUNCTION_OPERATION
    {
        #region  成员方法
        /// <summary>
        ///  增加一条数据
        /// </summary>
        string Add(Model.FUNCTION_OPERATION model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.FUNCTION_OPERATION model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string FO_FUNCCODE);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string FO_FUNCCODE);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.FUNCTION_OPERATION GetModel(string FO_FUNCCODE);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetDataSet(string strSql);
        /// <summary>
        /// 获得对象列表
        /// </summary>
        IList<Model.FUNCTION_OPERATION> GetList(string strSql);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetDataSet(string strWhat, string strWhere, string strOrderby);
        /// <summary>
        /// 获得对象列表
        /// </summary>
        IList<Model.FUNCTION_OPERATION> GetList(string strWhat, string strWhere, string strOrderby);
        IList<Model.FUNCTION_OPERATION> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
