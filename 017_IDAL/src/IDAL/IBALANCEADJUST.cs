using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层BALANCEADJUST
    /// </summary>
    public interface IBALANCEADJUST
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.BALANCEADJUST model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.BALANCEADJUST model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string BA_ID);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string BA_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.BALANCEADJUST GetModel(string BA_ID);
        DataSet GetMain(int startIndex, int pageSize, string where, out int recordCount);
        DataSet GetMainOfCustomer(int startIndex, int pageSize, string where, out int recordCount);
        DataSet GetById(string id);
        DataSet GetMainById(string id);
        IList<Model.BALANCEADJUST> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.BALANCEADJUST> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 获得一个新的主键id
        /// </summary>
        /// <returns></returns>
        string GetNewID();
        #endregion  成员方法
    }
}
