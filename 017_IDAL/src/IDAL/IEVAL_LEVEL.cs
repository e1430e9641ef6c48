using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层EVAL_LEVEL
    /// </summary>
    public interface IEVAL_LEVEL
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.EVAL_LEVEL model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.EVAL_LEVEL model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string EL_CODE);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string EL_CODE);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.EVAL_LEVEL GetModel(string EL_CODE);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.EVAL_LEVEL> GetList();
        IList<Model.EVAL_LEVEL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
