using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层EMAILBODY
    /// </summary>
    public interface IEMAILBODY
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.EMAILBODY model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.EMAILBODY model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int ID);
        /// <summary>
        /// 获取当前最大ID
        /// </summary>
        int GetMaxId();
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.EMAILBODY GetModel(int ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetDataSet(string strSql);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.EMAILBODY> GetList(string strSql);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetDataSet(string strWhat,string strWhere,string strOrderby);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.EMAILBODY> GetList(string strWhat,string strWhere,string strOrderby);
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        IList<Model.EMAILBODY> GetList(int pageSize,int pageIndex,string fldSort,bool sort,string strCondition,out int pageCount,out int count);
        #endregion  成员方法
    }
}
