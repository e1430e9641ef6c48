using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层Area
    /// </summary>
    public interface IArea
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.Area model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Area model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string CityId);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string CityId);
        Model.Area GetModel(string AreaId);
        IList<Model.Area> GetList(string CityID);
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        IList<Model.Area> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
