using Model.TaoBao;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL.TaoBao
{
    /// <summary>
    /// 接口层TB_URL
    /// </summary>
    public interface ITB_URL
    {
        #region  成员方法
        /// <summary>
        /// Add a record
        /// 增加一条记录
        /// </summary>
        int Add(Model.TaoBao.TB_URL model);
        /// <summary>
        /// Update a record
        /// 更新一条数据
        /// </summary>
        bool Update(Model.TaoBao.TB_URL model);
        /// <summary>
        /// Delete a record
        /// 删除一条数据
        /// </summary>
        bool Delete(int MID);
        /// <summary>
        /// Get Model ID
        /// 获取最大ID
        /// </summary>
        int GetMaxId();
        /// <summary>
        /// Whether record exists
        /// 判断记录是否存在
        /// </summary>
        bool Exists(int MID);
        /// <summary>
        /// Get Model
        /// 得到一个对象实体
        /// </summary>
        Model.TaoBao.TB_URL GetModel(int MID);
        /// <summary>
        /// Get Model List
        /// 获得数据列表
        /// </summary>
        IList<Model.TaoBao.TB_URL> GetList();
        /// <summary>
        /// Get Model list by page
        /// 分页获取数据列表
        /// </summary>
        IList<Model.TaoBao.TB_URL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
