using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层CustomerType
    /// </summary>
    public interface ICustomerType
    {
        #region  成员方法
        int Add(Model.CustomerType model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.CustomerType model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int CT_ID);
        /// <summary>
        /// 获取最大的ID
        /// </summary>
        int GetMaxId();
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int CT_ID);
        Model.CustomerType GetModel(int CT_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.CustomerType> GetList();
        /// <summary>
        /// 分页获得数据列表
        /// </summary>
        IList<Model.CustomerType> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        DataSet GetCustomerTypeByCustomerID(string customerId);
        #endregion  成员方法
    }
}
