using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层COMMODITY_EVAL
    /// </summary>
    public interface ICOMMODITY_EVAL
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.COMMODITY_EVAL model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.COMMODITY_EVAL model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int CE_ID);
        /// <summary>
        /// 获取最大ID
        /// </summary>
        int GetMaxId();
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int CE_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.COMMODITY_EVAL GetModel(int CE_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.COMMODITY_EVAL> GetList();
        /// <summary>
        /// 分页查询
        /// </summary>
        IList<Model.COMMODITY_EVAL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 获取所有商品编号和名称
        /// </summary>
        DataSet GetProductCodeAndNameOfCOMMODITY_EVAL(string tableName);
        /// <summary>
        /// 获取所有用户
        /// </summary>
        DataSet GetUserOfCOMMODITY_EVAL(string tableName);
        /// <summary>
        /// 获取所有评论统计
        /// </summary>
        DataSet GetAllCommentStatistics(int startIndex, int pageSize, string where, out int recordCount);
        /// <summary>
        /// 根据商品编号和评论等级获取评论筛选
        /// </summary>
        /// <param name="startIndex">开始索引</param>
        /// <param name="pageSize">页容量</param>
        /// <param name="productId">产品编号</param>
        /// <param name="level">等级</param>
        /// <param name="rowCount">行数</param>
        DataSet GetCommentStatisticsByProductIdAndCommentLevel(int startIndex, int pageSize, string productId, string level, out int rowCount);
        /// <summary>
        /// 获取热门评论
        /// </summary>
        /// <param name="top">统计前几项 </param>
        DataSet GetHotComment(string top);
        #endregion  成员方法
    }
}
