using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层RECORDQA
    /// </summary>
    public interface IRECORDQA
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.RECORDQA model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.RECORDQA model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int ID);
        /// <summary>
        /// 得到最大ID
        /// </summary>
        int GetMaxId();
        bool Exists(int ID);
        /// <summary>
        /// 得到一个对象实体 -
        /// </summary>
        Model.RECORDQA GetModel(int ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.RECORDQA> GetList();
        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        IList<Model.RECORDQA> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
