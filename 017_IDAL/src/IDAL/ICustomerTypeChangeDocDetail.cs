using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层CustomerTypeChangeDocDetail
    /// </summary>
    public interface ICustomerTypeChangeDocDetail
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.CustomerTypeChangeDocDetail model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.CustomerTypeChangeDocDetail model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string Change_MainID);
        /// <summary>
        /// 是否存在
        /// </summary>
        bool Exists(string Change_MainID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.CustomerTypeChangeDocDetail GetModel(string Change_MainID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.CustomerTypeChangeDocDetail> GetList();
        IList<Model.CustomerTypeChangeDocDetail> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 获取明细行
        /// </summary>
        /// <param name="id">明细单杆ID</param>
        DataSet GetDetailsById(string id);
        /// <summary>
        /// 获取明细行
        /// </summary>
        /// <param name="id">明细单杆ID</param>
        DataSet GetDetails(string id);
        #endregion  成员方法
    }
}
