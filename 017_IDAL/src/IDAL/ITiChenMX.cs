using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层TiChenMX
    /// </summary>
    public interface ITiChenMX
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.TiChenMX model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.TiChenMX model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int TCMX_ID);
        /// <summary>
        /// 得到最大ID
        /// </summary>
        int GetMaxId();
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int TCMX_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.TiChenMX GetModel(int TCMX_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetDataSet(string strSql);
        IList<Model.TiChenMX> GetList(string strSql);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetDataSet(string strWhat, string strWhere, string strOrderby);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.TiChenMX> GetList(string strWhat, string strWhere, string strOrderby);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.TiChenMX> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        int Add(SqlTransaction tran, Model.TiChenMX model);
        #endregion  成员方法
    }
}
