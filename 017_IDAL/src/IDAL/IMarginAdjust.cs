using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层MarginAdjust
    /// </summary>
    public interface IMarginAdjust
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.MarginAdjust model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.MarginAdjust model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string MA_ID);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string MA_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.MarginAdjust GetModel(string MA_ID);
        IList<Model.MarginAdjust> GetList();
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.MarginAdjust> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 获取全新的编号
        /// </summary>
        string GetNewID();
        /// <summary>
        /// 主表数据
        /// </summary>
        DataSet GetMain(int startIndex, int pageSize, string where, out int recordCount);
        /// <summary>
        /// 获得数据列表 id
        /// </summary>
        DataSet GetMainById(string id);
        #endregion  成员方法
    }
}
