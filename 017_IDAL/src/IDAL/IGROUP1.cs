using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层GROUP1
    /// </summary>
    public interface IGROUP1
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.GROUP1 model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.GROUP1 model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string GPDM);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string GPDM);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.GROUP1 GetModel(string GPDM);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.GROUP1> GetList();
        /// <summary>
        /// 分页获得数据列表
        /// </summary>
        IList<Model.GROUP1> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
