using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层FJSX4
    /// </summary>
    public interface IFJSX4
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.FJSX4 model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.FJSX4 model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string SXDM);
        ///<summary>
        ///是否存在该记录
        /// </summary>
        bool Exists(string SXDM);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.FJSX4 GetModel(string SXDM);
        /// <summary>
        /// 得到一个List列表
        /// </summary>
        IList<Model.FJSX4> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.FJSX4> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.FJSX4> GetList(int pageSize, int pageIndex, string TableName, string FieldName, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
