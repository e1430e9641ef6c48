using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层Ad
    /// </summary>
    public interface IAd
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.Ad model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Ad model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string Adid);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string Adid);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.Ad GetModel(string Adid);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetDataSet(string strSql);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.Ad> GetList(string strSql);
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        DataSet GetDataSet(string strWhat,string strWhere,string strOrderby);
        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        IList<Model.Ad> GetList(string strWhat,string strWhere,string strOrderby);
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="pageIndex">当前页索引，索引值从0开始</param>
        /// <param name="fldSort">排序的字段名称</param>
        /// <param name="sort">false 降序，true 升序</param>
        /// <param name="strCondition">过滤条件，以"Where..."形式</param>
        /// <param name="pageCount">输出参数：总页数</param>
        /// <param name="count">输出参数：总记录数</param>
        /// <returns></returns>
        IList<Model.Ad> GetList(int pageSize,int pageIndex, string fldSort,bool sort,string strCondition,out int pageCount,out int count);
        #endregion  成员方法
    }
}
