using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层JIJIE
    /// </summary>
    public interface IJIJIE
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.JIJIE model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.JIJIE model);
        /// <summary>
        /// 根据条件删除一条数据
        /// </summary>
        bool Delete(string JJDM);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string JJDM);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.JIJIE GetModel(string JJDM);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.JIJIE> GetList();
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        IList<Model.JIJIE> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition,out int pageCount,out int count);
        #endregion  成员方法
    }
}
