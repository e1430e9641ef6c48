using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层TYLX
    /// </summary>
    public interface ITYLX
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.TYLX model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.TYLX model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int LXID);
        int GetMaxId();
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int LXID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.TYLX GetModel(int LXID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.TYLX> GetList();
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        IList<Model.TYLX> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        DataTable GetDataTable_TYLX(int LXID);
        #endregion  成员方法
    }
}
