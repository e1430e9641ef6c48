using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层PresentCouponMain
    /// </summary>
    public interface IPresentCouponMain
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.PresentCouponMain model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.PresentCouponMain model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string PC_ID);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string PC_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.PresentCouponMain GetModel(string PC_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <returns></returns>
        IList<Model.PresentCouponMain> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="pageSize">pageSize</param>
        /// <param name="pageIndex">pageIndex</param>
        /// <param name="fldSort">排序字段</param>
        /// <param name="sort">是否排序</param>
        /// <param name="pageCount">返回的总页数</param>
        /// <param name="count">返回的数据总数</param>
        /// <returns></returns>
        IList<Model.PresentCouponMain> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 返回新建单号
        /// </summary>
        /// <returns></returns>
        string GetNewID();
        /// <summary>
        /// 取赠送单据
        /// </summary>
        /// <param name="startIndex">开始序号</param>
        /// <param name="pageSize">页记录数</param>
        /// <param name="where">条件</param>
        /// <param name="recordCount">总记录数</param>
        /// <returns>赠送单据表</returns>
        DataSet GetMain(int startIndex, int pageSize, string where, out int recordCount);
        /// <summary>
        /// 取赠送单据 by id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        DataSet GetMainById(string id);
        #endregion  成员方法
    }
}
