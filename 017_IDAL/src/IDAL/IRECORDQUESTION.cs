using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层RECORDQUESTION
    /// </summary>
    public interface IRECORDQUESTION
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.RECORDQUESTION model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.RECORDQUESTION model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int ID);
        /// <summary>
        /// 得到最大ID
        /// </summary>
        int GetMaxId();
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.RECORDQUESTION GetModel(int ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.RECORDQUESTION> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.RECORDQUESTION> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
