using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层Province
    /// </summary>
    public interface IProvince
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.Province model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Province model);
        /// <summary>
        /// 根据条件删除一条数据
        /// </summary>
        bool Delete(string ProId);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string ProId);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.Province GetModel(string ProId);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.Province> GetList();
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        IList<Model.Province> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
