using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层SENDDOCDETAIL
    /// </summary>
    public interface ISENDDOCDETAIL
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.SENDDOCDETAIL model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.SENDDOCDETAIL model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string SDD_ID);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string SDD_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.SENDDOCDETAIL GetModel(string SDD_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.SENDDOCDETAIL> GetList();
        /// <summary>
        /// 分页查询数据
        /// </summary>
        IList<Model.SENDDOCDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        DataSet GetInvoiceDetails(string where);
        #endregion  成员方法
    }
}
