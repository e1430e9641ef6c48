using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层USERGROUP
    /// </summary>
    public interface IUSERGROUP
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.USERGROUP model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.USERGROUP model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string UG_CODE);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string UG_CODE);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.USERGROUP GetModel(string UG_CODE);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetDataSet(string strSql);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.USERGROUP> GetList(string strSql);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetDataSet(string strWhat, string strWhere, string strOrderby);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.USERGROUP> GetList(string strWhat, string strWhere, string strOrderby);
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.USERGROUP> GetList(int pageSize,int pageIndex,string fldSort,bool sort,string strCondition,out int pageCount,out int count);
        #endregion  成员方法
    }
}
