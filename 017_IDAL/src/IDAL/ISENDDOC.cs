using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层SENDDOC
    /// </summary>
    public interface ISENDDOC
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.SENDDOC model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.SENDDOC model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string SD_ID);
        bool Exists(string SD_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.SENDDOC GetModel(string SD_ID);
        /// <summary>
        /// 查询
        /// </summary>
        IList<Model.SENDDOC> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.SENDDOC> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        DataSet GetInvoice(string where);
        #endregion  成员方法
    }
}
