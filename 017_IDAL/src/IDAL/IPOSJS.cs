using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层POSJS
    /// </summary>
    public interface IPOSJS
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.POSJS model);
        /// <summary>
        /// 修改一条数据
        /// </summary>
        bool Update(Model.POSJS model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string JSDM);
        bool Exists(string JSDM);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.POSJS GetModel(string JSDM);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.POSJS> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.POSJS> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
