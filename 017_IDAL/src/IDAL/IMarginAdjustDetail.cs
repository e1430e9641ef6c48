using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层MarginAdjustDetail
    /// </summary>
    public interface IMarginAdjustDetail
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.MarginAdjustDetail model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.MarginAdjustDetail model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string MA_ID);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string MA_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.MarginAdjustDetail GetModel(string MA_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.MarginAdjustDetail> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.MarginAdjustDetail> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 根据商户ID获得调差详情
        /// </summary>
        DataSet GetDetailsById(string id);
        DataSet GetDetails(string id);
        DataSet GetCustomerTypeByCustomerId(string customerId);
        #endregion  成员方法
    }
}
