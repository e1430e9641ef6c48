using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IDAL
{
    /// <summary>
    /// 接口层PAYDETAIL
    /// </summary>
    public interface IPAYDETAIL
    {
        #region  成员方法
        string Add(Model.PAYDETAIL model);
        /// <summary>
        /// 添付款周转
        /// </summary>
        string Add(Model.PAYDETAIL model, SqlTransaction tran);
        bool Update(Model.PAYDETAIL model);
        bool Delete(string PD_ID);
        bool Exists(string PD_ID);
        Model.PAYDETAIL GetModel(string PD_ID, string detailid);
        IList<Model.PAYDETAIL> GetList();
        IList<Model.PAYDETAIL> GetPayDetailById(string where);
        IList<Model.PAYDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count);
        string Add(string orderid, string zfdm, decimal zfje, string zfrq, string jyh, DateTime jyrq, string zhanghao, string bz);
        DataSet P_Order_GetProductZFMX(string orderid);
        bool P_Order_DeleteProductZFMX(string orderid, string od_detailid);
        bool P_Order_UpdateProductZFMX(string orderid, string od_detailid, string zfdm, decimal zfje, DateTime zfrq, string jyh, DateTime jyrq, string zhanghao, string bz);
        /// <summary>
        /// 根据周转单编号和付款类型得到付款记录
        /// </summary>
        /// <param name="code">周转单编号</param>
        /// <param name="type">付款类型（不传即全部）</param>
        /// <returns>付款记录DataSet(tblPayDetail)</returns>
        DataSet GetPayDetailByDetailIdAndDtType(string code, string type);
        /// <summary>
        /// 根据交易号得到付款记录
        /// </summary>
        /// <param name="dealId">交易号</param>
        /// <returns>付款记录DataSet(tblPayDetail)</returns>
        DataSet GetPayDetailByDealId(string dealId);
        /// <summary>
        /// 根据订单编号得到付款明细数据
        /// </summary>
        /// <param name="id">订单编号</param>
        /// <returns>付款记录DataSet(tblPayDetail) </returns>
        DataSet GetNotGetPayDetailByOrderId(string id);
        DataSet GetRecordCount(string id);
        DataSet GetMaxDetailId(string id);
        /// <summary>
        /// 根据付款类型查询所有与交易帐相符的交易记录
        /// </summary>
        /// <param name="type">付款类型</param>
        /// <param name="dealId">交易帐号</param>
        DataSet GetPayDetailByPayTypeAndDealId(string type, string dealId);
        /// <summary>
        /// 获取订单汇款明细
        /// </summary>
        /// <param name="orderId">订单号</param>
        DataSet GetOrderPayDetailByOrderId(string orderId);
        DataSet GetPayDetailsStatistics(string type, string orderDocWhere, string returnDocWhere, string remittanceWhere);
        /// <summary>
        /// 按照订单id和付款方式获取详细
        /// </summary>
        DataSet GetPayDetailsByOrderIdAndPayType(string orderId, string payType);
        DataSet GetPayDetailsByOrderId(string orderId);
        /// <summary>
        /// 检查汇款记录是否重复
        /// </summary>
        /// <param name="dealNo">交易号</param>
        /// <param name="payType">付款类型</param>
        bool CheckRepeat(string dealNo, string payType,string orderId);
        #endregion  成员方法
    }
}
