using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层TYLX_SHANGPIN
    /// </summary>
    public interface ITYLX_SHANGPIN
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.TYLX_SHANGPIN model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.TYLX_SHANGPIN model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int ID);
        /// <summary>
        /// 得到最大ID
        /// </summary>
        int GetMaxId();
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int ID);
        /// <summary>
        /// 根据ID得到一个对象实体
        /// </summary>
        Model.TYLX_SHANGPIN GetModel(int ID);
        Model.TYLX_SHANGPIN GetModel(string ProductID);
        IList<Model.TYLX_SHANGPIN> GetList();
        IList<Model.TYLX_SHANGPIN> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
