using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层BATYPE
    /// </summary>
    public interface IBATYPE
    {
        #region  成员方法
        string Add(Model.BATYPE model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.BATYPE model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string BAT_CODE);
        bool Exists(string BAT_CODE);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.BATYPE GetModel(string BAT_CODE);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.BATYPE> GetList();
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        IList<Model.BATYPE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
