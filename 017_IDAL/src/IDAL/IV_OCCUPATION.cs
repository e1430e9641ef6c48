using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层V_OCCUPATION
    /// </summary>
    public interface IV_OCCUPATION
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.V_OCCUPATION model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.V_OCCUPATION model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string DM);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string DM);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.V_OCCUPATION GetModel(string DM);
        IList<Model.V_OCCUPATION> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.V_OCCUPATION> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
