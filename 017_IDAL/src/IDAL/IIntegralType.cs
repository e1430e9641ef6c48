using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层IntegralType
    /// </summary>
    public interface IIntegralType
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.IntegralType model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.IntegralType model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int IT_CODE);
        /// <summary>
        /// 得到最大ID
        /// </summary>
        int GetMaxId();
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int IT_CODE);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.IntegralType GetModel(int IT_CODE);
        /// <summary>
        /// 返回数据列表
        /// </summary>
        IList<Model.IntegralType> GetList();
        /// <summary>
        /// 分页返回数据列表
        /// </summary>
        IList<Model.IntegralType> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
