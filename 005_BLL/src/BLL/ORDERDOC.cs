/*
 * Business-layer access to ORDERDOC orders. It has basic CRUD through a factory-built DAL and many
 * pass-throughs to SQLServerDAL.ORDERDOC for lists, printing, auditing, locking and statistics.
 * Deliver is the one method with real logic. It loads an order, its detail lines, its payment
 * lines and a new payment number. It then builds a batch of '|'-separated SQL statements (order
 * update, payment records, VIP balance and points, stock decrements) and hands the split batch to
 * the DAL's Deliver. SqlText escapes every text value put into that batch, and
 * BuildUpdateOrderSqlString builds one statement in the same format for other callers.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using SQLServerDAL;
using Model;

namespace BLL
{
    public class ORDERDOC
    {
        /// <summary>
        /// Only the basic CRUD, GetAllList and GetOrder go through this factory instance; the other
        /// methods create SQLServerDAL.ORDERDOC on each call.
        /// </summary>
        private readonly IDAL.IORDERDOC dal = DALFactory.DataAccess.CreateORDERDOC();
        public ORDERDOC() { }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public String Add(Model.ORDERDOC model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 批处理：增加数据列表
        /// </summary>
        public void Add(List<Model.ORDERDOC> l)
        {
            // The batch methods ignore per-row results. A throwing row stops the loop, and the
            // rows already processed stay changed.
            foreach (Model.ORDERDOC model in l)
            {
                dal.Add(model);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.ORDERDOC model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// 批处理：更新数据列表
        /// </summary>
        public void Update(List<Model.ORDERDOC> l)
        {
            foreach (Model.ORDERDOC model in l)
            {
                dal.Update(model);
            }
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string ORDER_ID)
        {
            return dal.Delete(ORDER_ID);
        }
        /// <summary>
        /// 批处理：删除数据列表
        /// </summary>
        public void Delete(List<string> l)
        {
            foreach (string ORDER_ID in l)
            {
                dal.Delete(ORDER_ID);
            }
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ORDER_ID)
        {
            return dal.Exists(ORDER_ID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.ORDERDOC GetModel(string ORDER_ID)
        {
            return dal.GetModel(ORDER_ID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.ORDERDOC> GetAllList()
        {
            return dal.GetList() as List<Model.ORDERDOC>;
        }

        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition
            , out int pageCount, out int Counts)
        {
            // Returns a DataSet rather than model objects; pageCount and Counts come back from the
            // DAL unchanged.
            return new SQLServerDAL.ORDERDOC().GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts);
        }
        #endregion  ExtensionMethod
        public DataSet GetList2(string tabName, string fldName, bool disk, int pageSize, int pageIndex,
            string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {
            // Same paging as GetList, but the caller names the table, the field and the disk flag.
            return new SQLServerDAL.ORDERDOC().GetList2(tabName, fldName, disk, pageSize, pageIndex,
                fldSort, Sort, strCondition, out pageCount, out Counts);
        }
        public DataSet GetOrder(string where)
        {
            return dal.GetOrder(where);
        }

        /// <summary>
        /// Makes a value fit for a quoted SQL literal in a batch that is later split on '|'. Quotes
        /// are doubled, and each '|' becomes a closed literal joined to CHAR(124), so the split
        /// cannot cut a value. For example, "a|b" becomes a'+CHAR(124)+'b, which inside '…' reads
        /// as 'a'+CHAR(124)+'b' and evaluates to a|b. Null gives null, which StringBuilder.Append
        /// writes as nothing.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''").Replace("|", "'+CHAR(124)+'");
        }

        public bool Deliver(string orderId, string operatorId)
        {
            // All four inputs are loaded before any check. A null from any of them leads to the
            // final "query error" exception instead of a partial delivery.
            Model.ORDERDOC order = new BLL.ORDERDOC().GetModel(orderId);
            int orderDetailCount;
            int orderDetailCount2;
            // Only the first page of at most 100 detail lines, ordered by OD_DETAILID, is loaded,
            // so only those lines get stock decrements below.
            List<Model.ORDERDETAIL> orderDetails = new BLL.ORDERDETAIL().GetList(100, 1, " OD_DETAILID ", false, " and OD_ID='" + SqlText(orderId) + "' ", out orderDetailCount, out orderDetailCount2);
            IList<Model.PAYDETAIL> payDetails = new SQLServerDAL.PAYDETAIL().GetPayDetailById(orderId);
            string newPayId = new SQLServerDAL.PAYDOC().GetNewPayDocID();
            // A null here means a lookup failed; an empty result is handled separately by the
            // checks inside.
            if (order != null && orderDetails != null && payDetails != null && newPayId != null)
            {
                if (orderDetails.Count == 0)
                {
                    throw new Exception("系统无法查询到该订单的明细，不能执行发货操作！");
                }
                // Type "003" may be delivered with no payment lines; every other type needs at
                // least one.
                if (order.ORDER_DTCODE != "003")//不计结余
                {
                    if (payDetails.Count == 0)
                    {
                        throw new Exception("系统无法查询到该订单的支付明细，不能执行发货操作！");
                    }
                }
                // An empty new payment number stops delivery. Otherwise Common.ADDLSH is called
                // with "700100" before the statements are built.
                if (newPayId == "")
                {
                    throw new Exception("系统无法为新订单生成编号，不能执行发货操作！");
                }
                else
                {
                    Common.ADDLSH("700100");
                }
                // Types "001" and "003" are settled against the customer's VIP balance. Any other
                // type goes to the else branch, which only marks the order as sent and reduces
                // stock.
                if (order.ORDER_DTCODE == "001" || order.ORDER_DTCODE == "003")//订单类型、实价发货、计结余发货
                {
                    Model.V_VIPSET vipset = new BLL.V_VIPSET().GetModel(order.ORDER_CUSTOMERCODE);
                    Model.V_VIP_ACCOUNT vipAccount = new BLL.V_VIP_ACCOUNT().GetModel(order.ORDER_CUSTOMERCODE);
                    if (vipset != null && vipAccount != null)
                    {
                        // The order total must not exceed the current balance DQJE_1. For example,
                        // a total of 300 against a balance of 299.99 throws the "balance too low"
                        // exception.
                        if (order.ORDER_TAMT <= vipAccount.DQJE_1)
                        {
                            // First statement: it marks the order cleared, sent and paid, sets the
                            // cleared amount to the full total, and stamps the sender and the
                            // current time.
                            System.Text.StringBuilder str = new StringBuilder();
                            str.Append("update ORDERDOC set ORDER_CLEARAMT=");
                            str.Append(order.ORDER_TAMT);
                            str.Append(",ORDER_CLEAR=1,ORDER_SEND=1,ORDER_HAVEPAYED=1,ORDER_SENDER='");
                            str.Append(SqlText(operatorId));
                            str.Append("',ORDER_SENDDATE='");
                            str.Append(DateTime.Now);
                            str.Append("',BYZD9='");
                            str.Append(DateTime.Now);
                            str.Append("' where ORDER_ID='");
                            str.Append(SqlText(orderId));
                            str.Append("'|");

                            // One PAYDOC header under the new payment number, with both the
                            // cleared and the paid amount set to the order total, the sub-amount
                            // 0, and the record already checked (PD_CHECK = 1) by the operator.
                            str.Append("INSERT INTO [PAYDOC]([PD_ID],[PD_DATE],[PD_AID],[PD_CUSTOMERCODE],[PD_CLEARTYPE],[PD_CAMT],[PD_PAMT],[PD_SUBAMT],");
                            str.Append("[PD_CREATER],[PD_CREATEDATE],[PD_CHECK],[PD_CHECKER],[PD_CHECKDATE]) values('");
                            str.Append(newPayId);
                            str.Append("','");
                            str.Append(DateTime.Now);
                            str.Append("','");
                            str.Append(SqlText(orderId));
                            str.Append("','");
                            str.Append(SqlText(order.ORDER_CUSTOMERCODE));
                            str.Append("','001',");
                            str.Append(order.ORDER_TAMT);
                            str.Append(",");
                            str.Append(order.ORDER_TAMT);
                            str.Append(",0,'");
                            str.Append(SqlText(operatorId));
                            str.Append("','");
                            str.Append(DateTime.Now);
                            str.Append("',1,'");
                            str.Append(SqlText(operatorId));
                            str.Append("','");
                            str.Append(DateTime.Now);
                            str.Append("')|");

                            // A single PAYDOCDETAIL line, numbered '1', that links the payment to
                            // this order. It records the total as both the bill and the amount,
                            // with zero already cleared, and PDD_SUBAMT comes out as 0.
                            str.Append("INSERT INTO [PAYDOCDETAIL]([PDD_ID],[PDD_DETAILID],[PDD_DOCTYPE],[PDD_DOCID],");
                            str.Append("[PDD_DOCDATE],[PDD_TAMT],[PDD_CLEAREDAMT],[PDD_AMT],[PDD_SUBAMT]) VALUES('");
                            str.Append(newPayId);
                            str.Append("','1','订单','");
                            str.Append(SqlText(orderId));
                            str.Append("','");
                            str.Append(order.ORDER_CREATEDATE);
                            str.Append("',");
                            str.Append(order.ORDER_TAMT);
                            str.Append(",");
                            str.Append(0);
                            str.Append(",");
                            str.Append(order.ORDER_TAMT);
                            str.Append(",");
                            str.Append(order.ORDER_TAMT - order.ORDER_TAMT);
                            str.Append(")|");

                            // The sum of all payment lines; only the points update below uses it.
                            decimal totalPamt = 0;
                            for (int i = 0; i < payDetails.Count; i++)
                            {
                                str.Append("INSERT INTO [PAYDOCPAYDETAIL]([PDPD_ID],[PDPD_PAYDETAILID],[PDPD_PAYTYPE],[PDPD_PAYAMT],");
                                str.Append("[PDPD_PAYDATE],[PDPD_DEALID],[PDPD_DEALDATE],[PDPD_ACCOUNT]) VALUES('");
                                str.Append(newPayId);
                                str.Append("','");
                                str.Append(Convert.ToString(i + 1));
                                str.Append("','");
                                str.Append(SqlText(payDetails[i].PD_PAYTYPE));
                                str.Append("',");
                                str.Append(payDetails[i].PD_PAYAMT);
                                str.Append(",'");
                                str.Append(payDetails[i].PD_PAYDATE);
                                str.Append("','");
                                str.Append(SqlText(payDetails[i].PD_DEALID));
                                str.Append("','");
                                // A default DateTime (0001-01-01) deal date is replaced by the
                                // current time; any other date is kept.
                                str.Append(payDetails[i].PD_DEALDATE != Convert.ToDateTime("0001-1-1 0:00:00") ? payDetails[i].PD_DEALDATE : DateTime.Now);
                                str.Append("','");
                                str.Append(SqlText(payDetails[i].PD_ACCOUNT));
                                str.Append("')|");
                                totalPamt += payDetails[i].PD_PAYAMT;
                            }

                            // BYZD13 grows by the order total. Points DQJF grow by the paid sum
                            // times the customer's base rate, converted with Convert.ToInt32,
                            // which rounds half to even. For example, 150.25 × 2 = 300.5 gives
                            // 300.
                            str.Append("update V_VIPSET set BYZD13=BYZD13+");
                            str.Append(order.ORDER_TAMT);
                            str.Append(",DQJF=DQJF+");
                            str.Append(Convert.ToInt32(totalPamt * new BLL.V_VIPSET().GetBaseBS(order.ORDER_CUSTOMERCODE)));
                            str.Append(" where GKDM='");
                            str.Append(SqlText(order.ORDER_CUSTOMERCODE));
                            str.Append("'|");

                            // The balance that was checked above is reduced by the full order
                            // total.
                            str.Append("update V_VIP_ACCOUNT set DQJE_1=DQJE_1-");
                            str.Append(order.ORDER_TAMT);
                            str.Append(" where DM='");
                            str.Append(SqlText(order.ORDER_CUSTOMERCODE));
                            str.Append("'|");

                            // One stock decrement per loaded detail line, matched on product,
                            // color and size codes.
                            for (int i = 0; i < orderDetails.Count; i++)
                            {
                                str.Append("update SPKCB set SL=SL-");
                                str.Append(orderDetails[i].OD_QTY);
                                str.Append(" where SPDM='");
                                str.Append(SqlText(orderDetails[i].OD_CMDCODE));
                                str.Append("' and GG1DM='");
                                str.Append(SqlText(orderDetails[i].OD_COLORCODE));
                                str.Append("' and GG2DM='");
                                str.Append(SqlText(orderDetails[i].OD_SIZECODE));
                                str.Append("'|");
                            }
                            // TrimEnd drops the final '|' so the split makes no empty trailing
                            // statement. The DAL's Deliver receives the statements in the order
                            // they were built, and its bool result is returned.
                            string[] strs = str.ToString().TrimEnd('|').Split(new char[] { '|' });
                            return new SQLServerDAL.ORDERDOC().Deliver(strs);
                        }
                        else throw new Exception("客户结余款金额小于本次发货金额，不能执行发货操作！");
                    }
                    else throw new Exception("系统内无此客户信息！");
                }
                else
                {
                    // The loop writes the ORDERDOC update once for each detail line, next to that
                    // line's stock decrement. So N lines give 2N statements, and the order update
                    // repeats N times with the same values.
                    StringBuilder str = new StringBuilder();
                    for (int i = 0; i < orderDetails.Count; i++)
                    {
                        str.Append("update ORDERDOC set ORDER_SEND=1,ORDER_SENDER='");
                        str.Append(SqlText(operatorId));
                        str.Append("',ORDER_SENDDATE='");
                        str.Append(DateTime.Now);
                        str.Append("' where ORDER_ID='");
                        str.Append(SqlText(orderId));
                        str.Append("'|");

                        str.Append("update SPKCB set SL=SL-");
                        str.Append(orderDetails[i].OD_QTY);
                        str.Append(" where SPDM='");
                        str.Append(SqlText(orderDetails[i].OD_CMDCODE));
                        str.Append("' and GG1DM='");
                        str.Append(SqlText(orderDetails[i].OD_COLORCODE));
                        str.Append("' and GG2DM='");
                        str.Append(SqlText(orderDetails[i].OD_SIZECODE));
                        str.Append("'|");
                    }
                    string[] strs = str.ToString().TrimEnd('|').Split(new char[] { '|' });
                    return new SQLServerDAL.ORDERDOC().Deliver(strs);
                }
            }
            else throw new Exception("查询数据时出现错误，请重新执行发货操作！");
        }

        /// <summary>
        /// Builds the same order-settling statement as the first one in Deliver, but with a
        /// caller-given cleared amount and send date; BYZD9 still gets the current time. The
        /// trailing '|' lets callers join it directly into a '|'-separated batch.
        /// </summary>
        public string BuildUpdateOrderSqlString(decimal AAMT, string operatorId, DateTime date, string orderId)
        {
            System.Text.StringBuilder str = new StringBuilder();
            str.Append("update ORDERDOC set ORDER_CLEARAMT=");
            str.Append(AAMT);
            str.Append(",ORDER_CLEAR=1,ORDER_SEND=1,ORDER_HAVEPAYED=1,ORDER_SENDER='");
            str.Append(SqlText(operatorId));
            str.Append("',ORDER_SENDDATE='");
            str.Append(date);
            str.Append("',BYZD9='");
            str.Append(DateTime.Now);
            str.Append("' where ORDER_ID='");
            str.Append(SqlText(orderId));
            str.Append("'|");
            return str.ToString();
        }

        public DataSet GetCustomerOrders(string where)
        {
            return new SQLServerDAL.ORDERDOC().GetCustomerOrders(where);
        }

        public DataSet GetToShipperOrder(int startIndex, int pageSize, string where, out int recordCount)
        {
            return new SQLServerDAL.ORDERDOC().GetToShippedOrder(startIndex, pageSize, where, out recordCount);
        }

        public DataSet GetOrderToPrint(string tranerId, string orderId)
        {
            return new SQLServerDAL.ORDERDOC().GetOrderToPrint(tranerId, orderId);
        }

        public DataSet GetOrderToPrintByTranerIdAndTemplateId(string tranerCode, string templateId, string orderId)
        {
            return new SQLServerDAL.ORDERDOC().GetOrderToPrintByTranerIdAndTemplateId(tranerCode, templateId, orderId);
        }

        public DataSet GetOrderToPrint(string tranerId)
        {
            return new SQLServerDAL.ORDERDOC().GetOrderToPrint(tranerId);
        }

        public DataSet GetOrderToPrintByTranerIdAndTemplateId(string tranerCode, string templateId)
        {
            return new SQLServerDAL.ORDERDOC().GetOrderToPrintByTranerIdAndTemplateId(tranerCode, templateId);
        }

        public DataSet GetOrderToPrintDeliverBill(string orderId)
        {
            return new SQLServerDAL.ORDERDOC().GetOrderToPrintDeliverBill(orderId);
        }

        /// <summary>
        /// Reads the order, changes only the tracking code and saves the whole model. A missing
        /// order or any exception on the way returns false instead of throwing.
        /// </summary>
        public bool UpdateDeliverCode(string orderId, string deliverCode)
        {
            try
            {
                Model.ORDERDOC order = GetModel(orderId);
                if (order != null)
                {
                    order.ORDER_TRANBILLCODE = deliverCode;
                    return Update(order);
                }
                else return false;
            }
            catch (Exception) { return false; }
        }
        //更新物流单号和物流公司
        public bool UpdateDeliverCode(string orderId, string deliverCode,string tranerCode)
        {
            try
            {
                // Same read-modify-write as the overload above, but it also replaces the carrier
                // code.
                Model.ORDERDOC order = GetModel(orderId);
                if (order != null)
                {
                    order.ORDER_TRANBILLCODE = deliverCode;
                    order.ORDER_TRANERCODE = tranerCode;
                    return Update(order);
                }
                else return false;
            }
            catch (Exception) { return false; }
        }
        /// <summary>
        /// The order, its items and its payments go to the DAL in one call; the string result is
        /// passed through as-is.
        /// </summary>
        public string Order_Insert(Model.ORDERDOC orderoc, List<Model.BUYPOCKETDETAIL> buyList, List<Model.PAYDETAIL> PayList, decimal baseBS)
        {
            return new SQLServerDAL.ORDERDOC().Order_Insert(orderoc, buyList, PayList, baseBS);
        }
        public string Order_Insert(Model.ORDERDOC orderoc, List<Model.BUYPOCKETDETAIL> buyList, List<Model.PAYDETAIL> PayList, decimal baseBS, string xtype)
        {
            return new SQLServerDAL.ORDERDOC().Order_Insert(orderoc, buyList, PayList, baseBS, xtype);
        }

        /// <summary>
        /// The audit arguments are passed to the DAL unchanged and its bool result is returned.
        /// </summary>
        public bool P_Order_Audit(int p, string ckdm, string kwdm, string orderid, string admin)
        {
            return new SQLServerDAL.ORDERDOC().P_Order_Audit(p, ckdm, kwdm, orderid, admin);
        }

        /// <summary>
        /// The payment header, its payment lines and the audit flag go to the DAL together; its
        /// string result is returned.
        /// </summary>
        public string P_Order_CAudit(string orderid, List<Model.PAYDOCPAYDETAIL> pdpd, Model.PAYDOC pd,int orderacheck)
        {
            return new SQLServerDAL.ORDERDOC().P_Order_CAudit(orderid, pdpd, pd,orderacheck);
        }

        public DataSet OC_Order_SaleStat()
        {
            return new SQLServerDAL.ORDERDOC().OC_Order_SaleStat();
        }

        /// <summary>
        /// The amount goes to the DAL as a string; no parsing is done here.
        /// </summary>
        public bool ORDER_Update_PayStatus(string orderid, string paytype, string paymoney,string pd_dealid)
        {
            return new SQLServerDAL.ORDERDOC().ORDER_Update_PayStatus(orderid, paytype, paymoney,pd_dealid);
        }

        public string Order_Insert_HouTai(Model.ORDERDOC orderoc, List<Model.BUYPOCKETDETAIL> buyList, List<Model.PAYDETAIL> PayList, int ComeFrom)
        {
            return new SQLServerDAL.ORDERDOC().Order_Insert_HouTai(orderoc, buyList, PayList, ComeFrom);
        }

        /// <summary>
        /// 获取订单列表及查询列表
        /// </summary>
        /// <param name="startIndex">开始页</param>
        /// <param name="pageSize">每页展示的数量</param>
        /// <param name="where">条件</param>
        /// <param name="orderby">排序</param>
        /// <returns></returns>
        public DataSet P_GetOrderList_OrderBy(int startIndex, int pageSize, string where, string orderby)
        {
            return new SQLServerDAL.ORDERDOC().P_GetOrderList_OrderBy(startIndex, pageSize, where, orderby);
        }

        public DataSet GetPlatformSales(int startIndex, int pageSize, string where, out int recordCount)
        {
            return new SQLServerDAL.ORDERDOC().GetPlatformSales(startIndex, pageSize, where, out recordCount);
        }

        //会员统计
        public DataSet P_GetMemberStatisticsList(string startIndex, string pageSize, string Filter) {
            // The paging values are strings here and pass through as such.
            return new SQLServerDAL.ORDERDOC().P_GetMemberStatisticsList(startIndex,pageSize,Filter);
        }

        /// <summary>
        /// 获取订单信息
        /// </summary>
        /// <param name="orderId">订单编号</param>
        /// <returns></returns>
        public DataSet GetOrderInfoByOrderId(string orderId)
        {
            return new SQLServerDAL.ORDERDOC().GetOrderInfoByOrderId(orderId);
        }

        /// <summary>
        /// 订单一键审核
        /// </summary>
        /// <param name="orderid">订单id</param>
        /// <param name="ischeck">是否审核</param>
        /// <param name="rows">影响行数</param>
        /// <returns></returns>
        public string CheckOrder(string orderid, int ischeck, out int rows)
        {
            return new SQLServerDAL.ORDERDOC().CheckOrder(orderid, ischeck, out rows);
        }

        /// <summary>
        /// This overload checks by user code and amount limit instead of a check flag; both report
        /// the affected rows through rows.
        /// </summary>
        public string CheckOrder(string orderid, string usercode, decimal limit, out int rows) {
            return new SQLServerDAL.ORDERDOC().CheckOrder(orderid, usercode, limit, out rows);
        }

        /// <summary>
        /// 订单一键删除
        /// </summary>
        /// <param name="orderid"></param>
        /// <param name="isdelete"></param>
        /// <param name="deleter"></param>
        /// <param name="deletedate"></param>
        /// <param name="rows"></param>
        /// <returns></returns>
        public string DeleteOrder(string orderid, int isdelete, string deleter, DateTime deletedate, out int rows)
        {
            return new SQLServerDAL.ORDERDOC().DeleteOrder(orderid, isdelete, deleter, deletedate, out rows);
        }

        /// <summary>
        /// The delete overload that takes a user code and a limit, like the second CheckOrder.
        /// </summary>
        public string DeleteOrder(string orderid, string usercode, decimal limit, out int rows) {
            return new SQLServerDAL.ORDERDOC().DeleteOrder(orderid, usercode, limit, out rows);
        }
        /// <summary>
        /// 根据条件获取订单
        /// </summary>
        /// <param name="where"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public string GetOrderByWhere(string where, out DataSet ds)
        {
            // The DataSet comes back through ds while the string result is returned separately.
            return new SQLServerDAL.ORDERDOC().GetOrderByWhere(where, out ds);
        }

        public DataSet GetDeliverOrder(int startIndex, int pageSize, string where, out int recordCount)
        {
            return new SQLServerDAL.ORDERDOC().GetDeliverOrder(startIndex, pageSize, where, out recordCount);
        }
        /// <summary>
        /// 获取未发货单据
        /// </summary>
        /// <param name="order">单据编号</param>
        /// <param name="check">检查级别 0-只比较审核状态，1-只比较欠款状态 2-比较审核与欠款状态</param>
        /// <param name="acheck">审核状态0-全部 1-已审核2-未审核</param>
        /// <returns></returns>
        public DataSet GetUnSendOrder(string order, int check, int acheck)
        {
            return new SQLServerDAL.ORDERDOC().GetUnSendOrder(order, check, acheck);
        }

        public string GetYiJianType(string order,out string value)
        {
            return new SQLServerDAL.ORDERDOC().GetYiJianType(order, out value);
        }
        /// <summary>
        /// The int result of the DAL merge is returned unchanged.
        /// </summary>
        public int MergeOrders(string mainId, string orderId)
        {
            return new SQLServerDAL.ORDERDOC().MergeOrders(mainId, orderId);
        }
        /// <summary>
        /// The given SQL text goes to the DAL as-is.
        /// </summary>
        public DataSet GetDataSet(string strSql)
        {
            return new SQLServerDAL.ORDERDOC().GetDataSet(strSql);
        }

        /// <summary>
        /// SendLock, SendUnLock and checklock all take a list of orders and an operator and report
        /// a message through ret; checklock has no return value.
        /// </summary>
        public bool SendLock(string orderlist, string op, DateTime time, out string ret) {
            return new SQLServerDAL.ORDERDOC().SendLock(orderlist, op,time, out ret);
        }

        public bool SendUnLock(string orderlist, string op, DateTime time, out string ret) {
            return new SQLServerDAL.ORDERDOC().SendUnLock(orderlist, op, time, out ret);
        }

        public void checklock(string orderlist, string op, out string ret) {
            new SQLServerDAL.ORDERDOC().checklock(orderlist, op, out ret);
        }

        /// <summary>
        /// Returns model objects for the given pch value straight from the SQL Server class.
        /// </summary>
        public List<Model.ORDERDOC> GetList(string pch)
        {
            return new SQLServerDAL.ORDERDOC().GetList(pch);
        }

        //销售统计 按照款式显示
        public DataSet GetOrderStatistics(string where) {
            // The filter string passes through unchanged, and the same holds for the return-order
            // statistics below.
            return new SQLServerDAL.ORDERDOC().GetOrderStatistics(where);
        }

        public DataSet GetReturnOrderStatistics(string where) {
            return new SQLServerDAL.ORDERDOC().GetReturnOrderStatistics(where);
        }
    }
}
