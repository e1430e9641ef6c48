using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层V_FJSX2
    /// </summary>
    public interface IV_FJSX2
    {
        #region  成员方法
        /// <summary>
        /// Add a record
        /// 增加一条记录
        /// </summary>
        string Add(Model.V_FJSX2 model);
        /// <summary>
        /// Update a record
        /// 更新一条数据
        /// </summary>
        bool Update(Model.V_FJSX2 model);
        /// <summary>
        /// Delete a record
        /// 删除一条数据
        /// </summary>
        bool Delete(string DM);
        /// <summary>
        /// Whether record exists
        /// 判断记录是否存在
        /// </summary>
        bool Exists(string DM);
        /// <summary>
        /// Get Model
        /// 得到一个对象实体
        /// </summary>
        Model.V_FJSX2 GetModel(string DM);
        /// <summary>
        /// Get Model List
        /// 获得数据列表
        /// </summary>
        IList<Model.V_FJSX2> GetList();
        /// <summary>
        /// Get Model list by page
        /// 分页获取数据列表
        /// </summary>
        IList<Model.V_FJSX2> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
