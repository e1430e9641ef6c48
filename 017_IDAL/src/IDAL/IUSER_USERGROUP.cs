using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层USER_USERGROUP
    /// </summary>
    public interface IUSER_USERGROUP
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.USER_USERGROUP model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.USER_USERGROUP model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string UUG_UGCODE);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string UUG_USERCODE);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.USER_USERGROUP GetModel(string UUG_USERCODE);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetDataSet(string strSql);
        IList<Model.USER_USERGROUP> GetList(string strSql);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetDataSet(string strWhat,string strWhere,string strOrderby);
        IList<Model.USER_USERGROUP> GetList(string strWhat, string strWhere, string strOrderby);
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.USER_USERGROUP> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 获取角色用户
        /// </summary>
        /// <param name="userCode">用户编码</param>
        /// <returns></returns>
        DataSet GetGroupByUser(string userCode);
        #endregion  成员方法
    }
}
