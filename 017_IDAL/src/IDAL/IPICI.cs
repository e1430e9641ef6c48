using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层PICI
    /// </summary>
    public interface IPICI
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.PICI model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.PICI model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string PCH_ID );
        bool Exists(string PCH_ID);
        Model.PICI GetModel(string PCH_ID);
        IList<Model.PICI> GetList();
        /// <summary>
        /// 分页获取PICI数据列表
        /// </summary>
        IList<Model.PICI> GetList(int pageSize, int pageIndex, string fldSort,bool sort,string strCondition, out int pageCount, out int count);
        Model.PICI GetModel(string userCode, string sortField);
        List<Model.PICI> GetList(string userCode, string sortField);
        List<Model.PICI> GetList(string start, string end, string sortField);
        #endregion  成员方法
    }
}
