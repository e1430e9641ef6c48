using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层STATETYPE
    /// </summary>
    public interface ISTATETYPE
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.STATETYPE model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.STATETYPE model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string ST_CODE);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string ST_CODE);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.STATETYPE GetModel(string ST_CODE);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.STATETYPE> GetList();
        /// <summary>
        /// 分页获得数据列表
        /// </summary>
        IList<Model.STATETYPE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
