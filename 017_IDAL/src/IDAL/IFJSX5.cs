using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层FJSX5
    /// </summary>
    public interface IFJSX5
    {
        #region  成员方法
        string Add(Model.FJSX5 model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.FJSX5 model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string SXDM);
        bool Exists(string SXDM);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.FJSX5 GetModel(string SXDM);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.FJSX5> GetList();
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        IList<Model.FJSX5> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        IList<Model.FJSX5> GetList(int pageSize, int pageIndex, string TableName, string FieldName,string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
