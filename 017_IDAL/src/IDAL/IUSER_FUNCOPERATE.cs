using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层USER_FUNCOPERATE
    /// </summary>
    public interface IUSER_FUNCOPERATE
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.USER_FUNCOPERATE model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.USER_FUNCOPERATE model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string UFO_UGCODE);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string UFO_UGCODE);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.USER_FUNCOPERATE GetModel(string UFO_UGCODE);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetDataSet(string strSql);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.USER_FUNCOPERATE> GetList(string strSql);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetDataSet(string strWhat, string strWhere, string strOrderby);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.USER_FUNCOPERATE> GetList(string strWhat, string strWhere, string strOrderby);
        /// <summary>
        /// 获取分页数据
        /// </summary>
        IList<Model.USER_FUNCOPERATE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
