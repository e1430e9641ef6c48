using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层ServiceSites
    /// </summary>
    public interface IServiceSites
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.ServiceSites model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.ServiceSites model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int SS_ID);
        /// <summary>
        /// 获取当前表主键最大值
        /// </summary>
        int GetMaxId();
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int SS_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.ServiceSites GetModel(int SS_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.ServiceSites> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.ServiceSites> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetMain(int startIndex, int pageSize, string where, out int recordCount);
        #endregion  成员方法
    }
}
