using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层SXMX
    /// </summary>
    public interface ISXMX
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.SXMX model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.SXMX model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int mxID);
        /// <summary>
        /// 获取最大ID
        /// </summary>
        int GetMaxId();
        /// <summary>
        /// 是否存在
        /// </summary>
        bool Exists(int mxID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.SXMX GetModel(int mxID);
        /// <summary>
        /// 得到所有对象
        /// </summary>
        IList<Model.SXMX> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.SXMX> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        bool Add(string sxid, string tablename, string sxzcode);
        #endregion  成员方法
    }
}
