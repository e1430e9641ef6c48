using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层FJSX2
    /// </summary>
    public interface IFJSX2
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.FJSX2 model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.FJSX2 model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string SXDM);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string SXDM);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.FJSX2 GetModel(string SXDM);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.FJSX2> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.FJSX2> GetList(int pageSize, int pageIndex, string fldSort, bool sort,string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.FJSX2> GetList(int pageSize, int pageIndex, string TableName,string FieldName, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
