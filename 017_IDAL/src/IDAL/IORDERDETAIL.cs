using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层ORDERDETAIL
    /// </summary>
    public interface IORDERDETAIL
    {
        #region  成员方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.ORDERDETAIL model);
        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.ORDERDETAIL model, SqlTransaction tran);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.ORDERDETAIL model);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string OD_ID);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string OD_ID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.ORDERDETAIL GetModel(string OD_ID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        IList<Model.ORDERDETAIL> GetList();
        IList<Model.ORDERDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        /// <summary>
        /// 修改 OrderDetail 和 OrderMain的数量、金额、注解
        /// </summary>
        /// <param name="orderId">订单号</param>
        /// <param name="orderDetailId">订单明细行</param>
        /// <param name="quantity">数量</param>
        /// <param name="amount">金额</param>
        /// <returns></returns>
        int UpdateOrderDetailAndOrderMain(string orderId, string orderDetailId, decimal quantity, decimal amount, string notes);
        DataSet GetOrderDetail(string where);
        DataSet GetOrderDetailById(string orderId, string detailId);
        /// <summary>
        ///  批量修改OrderDetail和OrderMain的数量、金额、备注
        /// </summary>
        /// <param name="sqlCommandArray">sql拼写数组</param>
        /// <returns></returns>
        bool UpdateOrderDetailAndOrderMain(string[] sqlCommandArray);
        DataSet P_Order_GetProductMX(string orderid);
        DataSet GetOrderDetailByOrderId(string orderid);
        bool P_Order_UpdateProductMX(string orderid, string od_detailid, string color, string size, int sl, decimal zk);
        bool P_Order_InsertProductMX(string orderid, string od_cmdcode, string color, string size, int sl, decimal zk);
        bool P_Order_DeleteProductMX(string orderid, string od_detailid);
        /// <summary>
        /// 根据OrderId和DetailId获取数量和重量
        /// </summary>
        /// <param name="orderId">单号</param>
        /// <param name="detailId">流水</param>
        /// <returns></returns>
        DataSet GetQtyAndWeightByOrderIdAndDetailId(string orderId, string detailId);
        /// <summary>
        /// 产品销售统计
        /// </summary>
        /// <param name="type">单据类型</param>
        /// <param name="tableString">TableString_Temp</param>
        /// <param name="insertString">InsertString_Temp</param>
        /// <param name="selectOrderDocString">SelectOrderDocString_Temp</param>
        /// <param name="orderDocLeftJoinString">OrderDocLeftJoinString_Temp</param>
        /// <param name="orderDocGroupByString">OrderDocGroupByString_Temp</param>
        /// <param name="selectReturnDocString">SelectReturnDocString_Temp</param>
        /// <param name="returnDocLeftJoinString">ReturnDocLeftJoinString_Temp</param>
        /// <param name="returnDocGroupByString">ReturnDocGroupByString_Temp</param>
        /// <param name="orderDocWhere">OrderDocWhere_Temp</param>
        /// <param name="returnDocWhere">ReturnDocWhere_Temp</param>
        /// <returns></returns>
        DataSet GetProductSalesStatistics( string type, string tableString, string insertString, string selectOrderDocString, string orderDocLeftJoinString, string orderDocGroupByString, string selectReturnDocString, string returnDocLeftJoinString, string returnDocGroupByString, string orderDocWhere, string returnDocWhere);
        #endregion  成员方法
    }
}
