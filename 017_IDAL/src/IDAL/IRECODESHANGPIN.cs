using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层RECODESHANGPIN
    /// </summary>
    public interface IRECODESHANGPIN
    {
        #region  成员方法
        /// <summary>
        /// 增加
        /// </summary>
        int Add( Model.RECORDSHANGPIN model );
        /// <summary>
        /// 修改记录
        /// </summary>
        bool Update( Model.RECORDSHANGPIN model );
        /// <summary>
        /// 删除
        /// </summary>
        bool Delete(int ID);
        /// <summary>
        /// 自动获取最大编号
        /// </summary>
        int GetMaxId();
        /// <summary>
        /// 是否存在
        /// </summary>
        bool Exists(int ID);
        /// <summary>
        /// 获取一条数据
        /// </summary>
        Model.RECORDSHANGPIN GetModel(int ID);
        /// <summary>
        /// 获取数据列表
        /// </summary>
        IList<Model.RECORDSHANGPIN> GetList();
        /// <summary>
        /// 获取数据列表
        /// </summary>
        IList<Model.RECORDSHANGPIN> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
