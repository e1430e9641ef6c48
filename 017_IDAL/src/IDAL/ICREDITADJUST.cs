using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层CREDITADJUST
    /// </summary>
    public interface ICREDITADJUST
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.CREDITADJUST model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.CREDITADJUST model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string CA_ID);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string CA_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.CREDITADJUST GetModel(string CA_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.CREDITADJUST> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.CREDITADJUST> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 根据主表ID得到一个对象实体
        /// </summary>
        DataSet GetMainById(string id);
        /// <summary>
        /// 获得视图
        /// </summary>
        DataSet GetMain(int startIndex, int pageSize, string where, out int recordCount);
        /// <summary>
        /// 获得最大ID
        /// </summary>
        string GetNewID();
        #endregion  成员方法
    }
}
