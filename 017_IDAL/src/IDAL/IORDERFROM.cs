using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层ORDERFROM
    /// </summary>
    public interface IORDERFROM
    {
        #region  成员方法
        /// <summary>
        /// 增加
        /// </summary>
        string Add( Model.ORDERFROM model );
        /// <summary>
        /// 修改记录
        /// </summary>
        bool Update( Model.ORDERFROM model );
        /// <summary>
        /// 删除
        /// </summary>
        bool Delete(string OF_CODE);
        /// <summary>
        /// 是否存在
        /// </summary>
        bool Exists(string OF_CODE);
        /// <summary>
        /// 获取一条数据
        /// </summary>
        Model.ORDERFROM GetModel(string OF_CODE);
        /// <summary>
        /// 获取数据列表
        /// </summary>
        IList<Model.ORDERFROM> GetList();
        /// <summary>
        /// 获取数据列表
        /// </summary>
        IList<Model.ORDERFROM> GetList(bool yx);
        /// <summary>
        /// 获取数据列表
        /// </summary>
        IList<Model.ORDERFROM> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
