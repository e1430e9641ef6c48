using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层CREDITTYPE
    /// </summary>
    public interface ICREDITTYPE
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.CREDITTYPE model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.CREDITTYPE model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int CREDITTYPE_ID);
        int GetMaxId();
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int CREDITTYPE_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.CREDITTYPE GetModel(int CREDITTYPE_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.CREDITTYPE> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.CREDITTYPE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
