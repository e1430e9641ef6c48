using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层CustomerTypeChangeDocMain
    /// </summary>
    public interface ICustomerTypeChangeDocMain
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.CustomerTypeChangeDocMain model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.CustomerTypeChangeDocMain model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string Change_ID);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string Change_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.CustomerTypeChangeDocMain GetModel(string Change_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.CustomerTypeChangeDocMain> GetList();
        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        IList<Model.CustomerTypeChangeDocMain> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        string GetNewID();
        /// <summary>
        /// 查询主表信息
        /// </summary>
        /// <param name="startIndex">开始条数</param>
        /// <param name="pageSize">每页多少条</param>
        /// <param name="where">查询条件</param>
        /// <param name="recordCount">输出参数，记录总数</param>
        /// <returns></returns>
        DataSet GetMain(int startIndex, int pageSize, string where, out int recordCount);
        /// <summary>
        /// 查询单条记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        DataSet GetMainById(string id);
        #endregion  成员方法
    }
}
