using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层SHUXING
    /// </summary>
    public interface ISHUXING
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.SHUXING model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.SHUXING model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int SX_ID);
        /// <summary>
        /// 得到最大ID
        /// </summary>
        int GetMaxId();
        /// <summary>
        /// 判断是否存在记录
        /// </summary>
        bool Exists(int SX_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.SHUXING GetModel(int SX_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.SHUXING> GetList();
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.SHUXING> GetList(string tablename);
        /// <summary>
        /// 获得数据列表（分页）
        /// </summary>
        IList<Model.SHUXING> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        DataTable GetList(string tablename,string fieldname,int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
