using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层AUTOPROP4
    /// </summary>
    public interface IAUTOPROP4
    {
        #region  成员方法
        /// <summary>
        /// Add a record
        /// 增加一条记录
        /// </summary>
        string Add(Model.AUTOPROP4 model);
        /// <summary>
        /// Update a record
        /// 更新一条数据
        /// </summary>
        bool Update(Model.AUTOPROP4 model);
        /// <summary>
        /// Delete a record
        /// 删除一条数据
        /// </summary>
        bool Delete(string AP4_CODE);
        /// <summary>
        /// Whether record exists
        /// 判断记录是否存在
        /// </summary>
        bool Exists(string AP4_CODE);
        /// <summary>
        /// Get Model
        /// 得到一个对象实体
        /// </summary>
        Model.AUTOPROP4 GetModel(string AP4_CODE);
        /// <summary>
        /// Get Model List
        /// 获得数据列表
        /// </summary>
        IList<Model.AUTOPROP4> GetList();
        /// <summary>
        /// Get Model list by page
        /// 分页获取数据列表
        /// </summary>
        IList<Model.AUTOPROP4> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// Get Model list by page
        /// 分页获取数据列表
        /// <param name="TableName">From TableName view name</param>
        /// <param name="FieldName">Select Field name</param>
        /// </summary>
        IList<Model.AUTOPROP4> GetList(int pageSize, int pageIndex, string TableName, string FieldName, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
