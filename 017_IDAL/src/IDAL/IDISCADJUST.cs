using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层DISCADJUST
    /// </summary>
    public interface IDISCADJUST
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.DISCADJUST model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.DISCADJUST model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string DA_ID);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string DA_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.DISCADJUST GetModel(string DA_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.DISCADJUST> GetList();
        /// <summary>
        /// 分页获得数据列表
        /// </summary>
        IList<Model.DISCADJUST> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 分页取单头列表
        /// </summary>
        DataSet GetMain(int startIndex, int pageSize, string where, out int recordCount);
        string GetNewID();
        DataSet GetMainById(string id);
        #endregion  成员方法
    }
}
