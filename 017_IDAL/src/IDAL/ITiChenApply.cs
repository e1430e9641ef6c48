using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层TiChenApply
    /// </summary>
    public interface ITiChenApply
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.TiChenApply model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.TiChenApply model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int App_ID);
        /// <summary>
        /// 得到最大ID
        /// </summary>
        int GetMaxId();
        /// <summary>
        ///  是否存在该记录
        /// </summary>
        bool Exists(int App_ID);
        /// <summary>
        /// 得到一个对象实例
        /// </summary>
        Model.TiChenApply GetModel(int App_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetDataSet(string strSql);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.TiChenApply> GetList(string strSql);
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        DataSet GetDataSet(string strWhat,string strWhere,string strOrderby);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.TiChenApply> GetList(string strWhat, string strWhere, string strOrderby);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.TiChenApply> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount,out int count);
        /// <summary>
        /// 向调差申请单表插入一行数据，同时返回该申请单的Id信息
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        int Add(SqlTransaction tran, Model.TiChenApply model);
        /// <summary>
        /// 生成调差申请单
        /// </summary>
        /// <param name="apply"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        bool GenerateApply(Model.TiChenApply apply, DataSet ds);
        /// <summary>
        /// 审核调差申请单
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        int AuditApply(string strSql);
        /// <summary>
        /// 依据条件删除申请行数据
        /// </summary>
        /// <param name="strSql"></param>
        void DeleteApply(string strSql);
        #endregion  成员方法
    }
}
