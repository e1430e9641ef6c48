using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层ProductsDP
    /// </summary>
    public interface IProductsDP
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.ProductsDP model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.ProductsDP model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string PDP_ID);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string PDP_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.ProductsDP GetModel(string PDP_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <returns></returns>
        IList<Model.ProductsDP> GetList();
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
        IList<Model.ProductsDP> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 返回指定类别的套装数量
        /// </summary>
        /// <returns></returns>
        int GetByDpType(string id);
        /// <summary>
        /// 得到最大ID
        /// </summary>
        string GetNewCollocationId();
        /// <summary>
        /// 取预设的服装搭配
        /// </summary>
        /// <param name="startIndex">开始记录数</param>
        /// <param name="pageSize">一页记录数</param>
        /// <param name="where">条件</param>
        /// <param name="recordCount">总记录数</param>
        /// <returns>服装搭配表</returns>
        DataSet GetClothesCollocation(int startIndex, int pageSize, string where, out int recordCount);
        DataSet GetClothesCollocationAndDetails(int startIndex, int pageSize, string where, out int recordCount);
        #endregion  成员方法
    }
}
