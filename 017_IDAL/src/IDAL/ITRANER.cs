using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层TRANER
    /// </summary>
    public interface ITRANER
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.TRANER model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.TRANER model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string TRANER_CODE);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string TRANER_CODE);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.TRANER GetModel(string TRANER_CODE);
        /// <summary>
        /// 得到所有的列表
        /// </summary>
        System.Collections.Generic.IList<Model.TRANER> GetList();
        /// <summary>
        /// 得到有效的列表
        /// </summary>
        System.Collections.Generic.IList<Model.TRANER> GetList(bool yx);
        /// <summary>
        /// 分页器
        /// </summary>
        System.Collections.Generic.IList<Model.TRANER> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
