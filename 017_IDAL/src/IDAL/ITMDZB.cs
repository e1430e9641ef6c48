using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层TMDZB
    /// </summary>
    public interface ITMDZB
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.TMDZB model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.TMDZB model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string SPTM);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string SPTM);
        /// <summary>
        /// 根据SPTM得到一个对象实体
        /// </summary>
        Model.TMDZB GetModel(string SPTM);
        IList<Model.TMDZB> GetList();
        IList<Model.TMDZB> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
