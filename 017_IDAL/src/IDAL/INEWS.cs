using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层NEWS
    /// </summary>
    public interface INEWS
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.NEWS model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.NEWS model);
        /// <summary>
        /// 根据条件删除一条数据
        /// </summary>
        bool Delete(int NEW_ID);
        int GetMaxId();
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int NEW_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.NEWS GetModel(int NEW_ID);
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        IList<Model.NEWS> GetList(string top);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.NEWS> GetList();
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        IList<Model.NEWS> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition,out int pageCount,out int count);
        DataSet GetNewsIndexData(string top);
        DataSet GetChildTypeNew(string top, string newid);
        #endregion  成员方法
    }
}
