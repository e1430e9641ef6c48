using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层DEALTYPE
    /// </summary>
    public interface IDEALTYPE
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.DEALTYPE model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.DEALTYPE model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string DT_CODE);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string DT_CODE);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.DEALTYPE GetModel(string DT_CODE);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.DEALTYPE> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.DEALTYPE> GetList(int pageSize, int pageIndex, string fldSort, bool sort,string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
