using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层USERPARAM
    /// </summary>
    public interface IUSERPARAM
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.USERPARAM model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.USERPARAM model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string UP_USERCODE);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string UP_USERCODE);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.USERPARAM GetModel(string UP_USERCODE);
        /// <summary>
        /// 获得查询数据
        /// </summary>
        DataSet GetDataSet(string strSql);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.USERPARAM> GetList(string strSql);
        /// <summary>
        /// 获得查询数据
        /// </summary>
        DataSet GetDataSet(string strWhat, string strWhere, string strOrderby);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.USERPARAM> GetList(string strWhat, string strWhere, string strOrderby);
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.USERPARAM> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
