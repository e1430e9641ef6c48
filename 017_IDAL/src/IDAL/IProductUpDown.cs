using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层ProductUpDown
    /// </summary>
    public interface IProductUpDown
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.ProductUpDown model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.ProductUpDown model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string SPDM);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string SPDM);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.ProductUpDown GetModel(string SPDM);
        IList<Model.ProductUpDown> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.ProductUpDown> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 根据产品编码 查询产品信息
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        DataSet GetProductByProductId(string productId);
        /// <summary>
        /// 根据SPDM  查询产品信息
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        DataSet GetProduct(string productId);
        /// <summary>
        /// 根据产品编码查询是否上柜 得出上柜的颜色
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        DataSet GetColorByProductIdAndIsUp(string productId);
        /// <summary>
        /// 根据产品编码+颜色查询是否上柜，得出上柜的尺码
        /// </summary>
        /// <param name="productId"></param>
        /// <param name="colorCode"></param>
        /// <returns></returns>
        DataSet GetSizeByProductIdAndColorAndIsUP(string productId,string colorCode);
        /// <summary>
        /// 商品分局统计
        /// </summary>
        /// <param name="startIndex">起始量</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="where">where条件</param>
        /// <param name="recordCount">总记录数</param>
        /// <returns></returns>
        DataSet GetProductsStatistics(int startIndex, int pageSize, string where, out int recordCount);
        /// <summary>
        /// 商品分局统计
        /// </summary>
        /// <param name="startIndex">起始量</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="where">where条件</param>
        /// <param name="recordCount">总记录数</param>
        /// <returns></returns>
        DataSet GetProductsStatisticsWithoutColorSize(int startIndex, int pageSize, string where, out int recordCount);
        /// <summary>
        /// 获取商品库存下限、上限
        /// </summary>
        /// <param name="productId">商品编码</param>
        /// <param name="colorCode">颜色编码</param>
        /// <param name="sizeCode">尺码编码</param>
        /// <returns></returns>
        DataSet GetProductUpDownModal(string productId,string colorCode,string sizeCode);
        /// <summary>
        /// 获取商品库存下限、上限
        /// </summary>
        /// <param name="productId">商品编码</param>
        /// <returns></returns>
        DataSet GetProductUpDownModalByProductId(string productId);
        #endregion  成员方法
    }
}
