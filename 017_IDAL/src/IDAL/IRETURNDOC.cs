using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层RETURNDOC
    /// </summary>
    public interface IRETURNDOC
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.RETURNDOC model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.RETURNDOC model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string RD_ID);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string RD_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.RETURNDOC GetModel(string RD_ID);
        DataSet GetModelDataSet(string RD_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.RETURNDOC> GetList();
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        IList<Model.RETURNDOC> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 根据客户编号查询其退货单
        /// </summary>
        /// <param name="customerId">客户编号</param>
        /// <returns>返回客户退货单数据集</returns>
        DataSet GetReturnDocByCustomerID(string customerId);
        /// <summary>
        /// 根据订单编号查询未审核退货单
        /// </summary>
        /// <param name="orderId">订单编号</param>
        /// <returns>返回客户退货单数据集</returns>
        DataSet GetNonAuditReturnDocByOrderId(string orderId);
        /// <summary>
        /// (使用DBUtility所有数据库处理方式)增加一条数据
        /// </summary>
        string Add(Model.RETURNDOC model, SqlTransaction tran);
        System.Data.DataSet GetListMULU(string tabName,string fldName,string ID,bool Disk,int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        #endregion  成员方法
    }
}
