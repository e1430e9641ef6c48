/*
 * Data access for customer orders: per-user statistics, plain and paged order lists with filters,
 * single-order lookups by ID or number, an ownership check, and write operations. Reads use text
 * SQL through ExecDatasetSql or GetPagingRecordIndex, then map rows with OrderInfo.Load and fill
 * related payment, status, shipping and invoice objects by hand from joined columns. Cancelling,
 * paying and adding receipt feedback call stored procedures from OrderSP, and cancel and feedback
 * return the procedure's @Ret text. Order creation opens its own connection and transaction,
 * inserts the header through the private InsertOrder overload, then passes the same command to
 * OrderGoodsInfoDA.InsertOrderGoodsBatch, committing only when both succeed.
 */
namespace b2cWebDAL
{
    using b2cModel;
    using b2cWebDAL.Procedure;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Collections.Generic;

    /// <summary>
    /// OrderInfoDA
    /// </summary>
    public class OrderInfoDA
    {
        /// <summary>
        /// 获取用户订单状态统计信息
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <param name="orderNumeric">成功订单数量</param>
        /// <param name="amounts">成功订单金额</param>
        public void GetUserOrderStatInfo(int userId, out int orderNumeric, out decimal amounts)
        {
            // Both outputs start at zero, so they stay zero when the query fails or returns no
            // row.
            orderNumeric = 0;
            amounts = 0M;
            // An aggregate without group by returns one row even when nothing matches. In that
            // case count is 0 and SUM yields NULL, which reaches GetDecimal as DBNull.
            string strSql = "select count(1) as OrderNumeric, SUM(FactAmount) as Amounts from OrderInfo where UserId = " + userId + " and OrderStatus = 8";
            DataSet ds;
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(strSql, out ds);
            // The method returns no status, so a failed query cannot be told apart from a user
            // with no matching orders.
            if (ret.Equals(b2cCommon.def.SUCCESS))
            {
                DataTable dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    orderNumeric = SiteCommon.Common.GetInt(dt.Rows[0]["OrderNumeric"]);
                    amounts = SiteCommon.Common.GetDecimal(dt.Rows[0]["Amounts"]);
                }
            }
        }

        /// <summary>
        /// 用户中心获取订单列表
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <param name="orderList">订单列表</param>
        /// <returns>返回错误信息</returns>
        public string GetUserOrderList(int userId, out List<OrderInfo> orderList)
        {
            DataSet ds;
            orderList = null;

            // The inner joins drop any order whose PaymentId or OrderStatus has no matching row.
            // Orders are listed newest OrderId first.
            string strSql = "select O.OrderId, O.OrderNo, O.UserId, O.ReceiverName, P.PaymentName, O.GoodsAmount, O.FactAmount, OS.StatusName, O.OrderTime from OrderInfo O"
                + " inner join OrderPayment P on O.PaymentId = P.PaymentId inner join OrderStatus OS on O.OrderStatus = OS.StatusId where O.UserId = " + userId + " order by O.OrderId DESC";
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(strSql, out ds);
            if (ret.Equals(b2cCommon.def.SUCCESS))
            {
                orderList = new List<OrderInfo>(ds.Tables[0].Rows.Count);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    OrderInfo order = new OrderInfo();
                    order.Load(dr);
                    // Only the display names from the joins are copied into the related objects;
                    // their other members keep defaults.
                    order.MyOrderPayment = new OrderPayment();
                    order.MyOrderPayment.PaymentName = SiteCommon.Common.GetString(dr["PaymentName"]);
                    order.MyOrderStatus = new OrderStatus();
                    order.MyOrderStatus.StatusName = SiteCommon.Common.GetString(dr["StatusName"]);
                    orderList.Add(order);
                }
            }

            return ret;
        }

        /// <summary>
        /// 用户中心带分页获取订单列表
        /// </summary>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">页尺寸</param>
        /// <param name="userId">用户ID</param>
        /// <param name="orderNo">订单编号</param>
        /// <param name="statusId">状态码</param>
        /// <param name="beginTime">下单开始时间</param>
        /// <param name="endTime">下单结束时间</param>
        /// <param name="recordCount">返回总记录数</param>
        /// <param name="orderList">订单列表</param>
        /// <returns>返回错误信息</returns>
        public string GetPagingUserOrderList(int pageIndex, int pageSize, int userId, string orderNo, int statusId, DateTime beginTime, DateTime endTime, out int recordCount, out List<OrderInfo> orderList)
        {
            DataTable dt;
            recordCount = 0;
            orderList = null;

            // The paging helper receives the query as pieces: tables, column list, sort key,
            // direction and where clause. It returns one page plus the total count.
            string tables = "OrderInfo O inner join OrderPayment P on O.PaymentId = P.PaymentId inner join OrderStatus OS on O.OrderStatus = OS.StatusId";
            string fields = "O.OrderId, O.OrderNo, O.UserId, O.ReceiverName, P.PaymentName, O.GoodsAmount, O.FactAmount, O.OrderStatus, OS.StatusName, O.OrderTime, O.PayTime, O.PaymentId";
            string key = "O.OrderId";
            string order = "DESC";
            string where = "O.UserId = " + userId;
            // An empty orderNo adds no filter. Otherwise the number is passed through SqlReplace
            // and then quoted into the where clause as an exact match.
            if (orderNo != "")
            {
                orderNo = SiteCommon.Common.SqlReplace(orderNo);
                where += " and O.OrderNo = '" + orderNo + "'";
            }
            if (statusId != 0)
            {
                where += " and O.OrderStatus = " + statusId;//0代表查询全部
            }
            // DateTime.MinValue means no lower bound. Only the date part is used, so the range
            // starts at midnight of beginTime's day.
            if (beginTime != DateTime.MinValue)
            {
                where += " and O.OrderTime >= '" + beginTime.Date + "'";
            }
            // The upper bound is exclusive at the next midnight, so all of endTime's day is
            // included whatever its time of day. The value is inserted as text using DateTime's
            // default string form.
            if (endTime != DateTime.MinValue)
            {
                where += " and O.OrderTime < '" + endTime.Date.AddDays(1) + "'";
            }

            // recordCount is the total number of matching rows across all pages, while dt holds
            // only the requested page.
            string ret = SqlManager.MySqlHelper.GetPagingRecordIndex(pageIndex, pageSize, tables, fields, where, key, order, out recordCount, out dt);
            if (ret.Equals(b2cCommon.def.SUCCESS))
            {
                orderList = new List<OrderInfo>(dt.Rows.Count);
                foreach (DataRow dr in dt.Rows)
                {
                    OrderInfo o = new OrderInfo();
                    o.Load(dr);
                    o.MyOrderPayment = new OrderPayment();
                    o.MyOrderPayment.PaymentName = SiteCommon.Common.GetString(dr["PaymentName"]);
                    o.MyOrderStatus = new OrderStatus();
                    o.MyOrderStatus.StatusName = SiteCommon.Common.GetString(dr["StatusName"]);
                    orderList.Add(o);
                }
            }

            return ret;
        }

        /// <summary>
        /// 用户取消订单
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <param name="orderId">订单ID</param>
        /// <returns>返回操作成功与否</returns>
        public string UserCancelOrder(int userId, int orderId)
        {
            // The procedure writes its outcome text into this 256-character output parameter.
            SqlParameter oSpRet = new SqlParameter("@Ret", SqlDbType.VarChar, 256);  //操作是否成功
            oSpRet.Direction = ParameterDirection.Output;
            SqlParameter[] spParams = 
            {
                new SqlParameter("@UserId",    userId),
                new SqlParameter("@OrderId",    orderId),
                oSpRet
            };

            int recordCount;
            string ret = SqlManager.MySqlHelper.ExecNonSP(OrderSP.UserCancelOrder, spParams, out recordCount);
            // When the call itself succeeds, the caller receives the procedure's own @Ret text in
            // place of the helper status.
            if (ret.Equals(b2cCommon.def.SUCCESS)) ret = SiteCommon.Common.GetString(oSpRet.Value);

            return ret;
        }

        /// <summary>
        /// 会员角色支付订单 - 资金处理，修改订单状态，记录历史订单状态，扣除金额与赠送积分
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <param name="orderNo">订单编号</param>
        /// <returns>返回操作成功与否</returns>
        public string UserPayOrder(int userId, string orderNo)
        {
            // There is no output parameter here, so the result is only the helper's execution
            // status. Funds, status history and points are handled inside the procedure.
            SqlParameter[] spParams = 
            {
                new SqlParameter("@UserId",    userId),
                new SqlParameter("@OrderNo",    orderNo)
            };

            int recordCount;
            return SqlManager.MySqlHelper.ExecNonSP(OrderSP.UserPaymentOrder, spParams, out recordCount);
        }

        /// <summary>
        /// 新增订单收货反馈
        /// </summary>
        /// <param name="feedback">反馈信息</param>
        /// <returns>返回操作成功与否</returns>
        public string UserReceivingFeedback(OrderReceivingFeedback feedback)
        {
            SqlParameter oSpRet = new SqlParameter("@Ret", SqlDbType.VarChar, 256);  //操作是否成功
            oSpRet.Direction = ParameterDirection.Output;
            // The feedback's BackTime is sent as @ReceivingTime. Outcome text comes back through
            // @Ret, as in UserCancelOrder.
            SqlParameter[] spParams = 
            {
                new SqlParameter("@OrderId",    feedback.OrderId),
                new SqlParameter("@OrderNo",    feedback.OrderNo),
                new SqlParameter("@UserId",    feedback.UserId),
                new SqlParameter("@ReceivingTime",    feedback.BackTime),
                new SqlParameter("@BackMessage",    feedback.BackMessage),
                oSpRet
            };

            int recordCount;
            string ret = SqlManager.MySqlHelper.ExecNonSP(OrderSP.OrderReceivingFeedbackAdd, spParams, out recordCount);
            if (ret.Equals(b2cCommon.def.SUCCESS)) ret = SiteCommon.Common.GetString(oSpRet.Value);

            return ret;
        }

        /// <summary>
        /// 根据OrderID获取订单详情
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <param name="orderId">订单ID</param>
        /// <param name="order">返回订单详情</param>
        /// <returns>返回错误信息</returns>
        public string GetOrderById(int userId, int orderId, out OrderInfo order)
        {
            order = null;
            DataSet ds;
            // Left joins keep the order row even when the arrive time, invoice, payment, shipping,
            // status or region rows are missing; those columns then come back as DBNull. Each Des
            // column is aliased so the three descriptions do not collide. Filtering on both
            // orderId and userId makes another user's order look not found.
            string strSql = "select O.*, OAT.ArriveTimeNote, OI.InvoiceName, OI.GoodsTypeId, OI.InvoiceId, GT.TypeName, OP.PaymentName, OP.Des as PaymentDes, OS.ShippingName, OS.Des as ShippingDes, OST.StatusName, OST.Des as StatusDes, "
                + "CO.CountryName, PO.ProvinceName, CI.CityName, RE.RegionName from OrderInfo O left join OrderArriveTime OAT on O.ArriveTimeId = OAT.ArriveTimeId left join OrderInvoice OI on O.OrderId = OI.OrderId left join GoodsType GT on OI.GoodsTypeId = GT.TypeId"//支持左外联，否则OI关联不到OrderInfo，会报错
                + " left join OrderPayment OP on O.PaymentId = OP.PaymentId left join OrderShipping OS on O.ShippingId = OS.ShippingId left join OrderStatus OST on O.OrderStatus = OST.StatusId"
                + " left join Country CO on O.CountryId = CO.CountryId left join Province PO on O.ProvinceId = PO.ProvinceId left join City CI on O.CityId = CI.CityId left join Region RE on O.RegionId = RE.RegionId where O.OrderId = " + orderId
                + " and O.UserId = " + userId;
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(strSql, out ds);
            if (ret.Equals(b2cCommon.def.SUCCESS))
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    order = new OrderInfo();
                    // The same joined row is passed to Load on the order, its arrive time and its
                    // invoice.
                    order.Load(dr);
                    order.MyOrderArriveTime = new OrderArriveTime();
                    order.MyOrderArriveTime.Load(dr);
                    order.MyOrderInvoice = new OrderInvoice();
                    order.MyOrderInvoice.Load(dr);
                    order.MyOrderInvoice.MyGoodsType = new GoodsType();
                    order.MyOrderInvoice.MyGoodsType.TypeName = SiteCommon.Common.GetString(dr["TypeName"]);
                    order.MyOrderPayment = new OrderPayment();
                    order.MyOrderPayment.PaymentName = SiteCommon.Common.GetString(dr["PaymentName"]);
                    order.MyOrderPayment.Des = SiteCommon.Common.GetString(dr["PaymentDes"]);
                    order.MyOrderShipping = new OrderShipping();
                    order.MyOrderShipping.ShippingName = SiteCommon.Common.GetString(dr["ShippingName"]);
                    order.MyOrderShipping.Des = SiteCommon.Common.GetString(dr["ShippingDes"]);
                    order.MyOrderStatus = new OrderStatus();
                    order.MyOrderStatus.StatusName = SiteCommon.Common.GetString(dr["StatusName"]);
                    order.MyOrderStatus.Des = SiteCommon.Common.GetString(dr["StatusDes"]);
                }
                else
                {
                    // Reached for a missing order and for one owned by a different user; order
                    // stays null.
                    ret = "数据不存在或已被删除";
                }
            }

            return ret;
        }

        /// <summary>
        /// 根据订单编号获取订单详情
        /// </summary>
        /// <param name="orderNo">订单编号</param>
        /// <param name="userId">用户ID</param>
        /// <param name="order">返回订单详情</param>
        /// <returns>返回错误信息</returns>
        public string GetOrderByOrderNo(string orderNo, int userId, out OrderInfo order)
        {
            order = null;
            DataSet ds;
            // SqlReplace is applied only when orderNo is non-null. A null orderNo concatenates as
            // an empty string, giving OrderNo = ''.
            if (orderNo != null)
            {
                orderNo = SiteCommon.Common.SqlReplace(orderNo);
            }
            // Only seven columns are selected, so the fields are copied one by one below instead
            // of calling Load.
            string strSql = "select OrderId, FactAmount, GoodsNumber, PaymentId, PresentIntegral, PayTime, OrderStatus from OrderInfo where OrderNo = '" + orderNo + "' and UserId = " + userId;
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(strSql, out ds);
            if (ret.Equals(b2cCommon.def.SUCCESS))
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    order = new OrderInfo();
                    order.OrderId = SiteCommon.Common.GetInt(dr["OrderId"]);
                    order.FactAmount = SiteCommon.Common.GetDecimal(dr["FactAmount"]);
                    order.GoodsNumber = SiteCommon.Common.GetInt(dr["GoodsNumber"]);
                    order.PaymentId = SiteCommon.Common.GetInt(dr["PaymentId"]);
                    order.PresentIntegral = SiteCommon.Common.GetInt(dr["PresentIntegral"]);
                    order.PayTime = SiteCommon.Common.GetDateTime(dr["PayTime"]);
                    order.OrderStatus = SiteCommon.Common.GetInt(dr["OrderStatus"]);
                }
                else
                {
                    // This not-found text differs from the one used in GetOrderById.
                    ret = "此订单不存在";
                }
            }

            return ret;
        }

        /// <summary>
        /// 判断用户是否拥有此订单
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <param name="orderId">订单ID</param>
        /// <returns>有，返回true，否则返回false</returns>
        public bool CheckUserHasThisOrder(int userId, int orderId)
        {
            // Both IDs must match the same row.
            string strSql = "select 1 from OrderInfo where OrderId = " + orderId + " and UserId = " + userId;
            DataSet ds;
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(strSql, out ds);
            // A failed query falls through to false, the same answer as not owning the order.
            if (ret.Equals(b2cCommon.def.SUCCESS))
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 获取用户已经发货的订单列表 - 用于售后服务添加时
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <param name="orderList">订单列表</param>
        /// <returns>返回错误信息</returns>
        public string GetUserSentOrderList(int userId, out List<OrderInfo> orderList)
        {
            DataSet ds;
            orderList = null;

            // Only orders with OrderStatus 3 or 7 are listed. There is no order by, so the row
            // order is up to the database.
            string strSql = "select OrderId, OrderNo, OrderTime, UpdateTime from OrderInfo where UserId = " + userId + " and (OrderStatus = 3 OR OrderStatus = 7)";
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(strSql, out ds);
            if (ret.Equals(b2cCommon.def.SUCCESS))
            {
                orderList = new List<OrderInfo>(ds.Tables[0].Rows.Count);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    OrderInfo order = new OrderInfo();
                    order.Load(dr);

                    orderList.Add(order);
                }
            }

            return ret;
        }

        /// <summary>
        /// 插入订单
        /// </summary>
        /// <param name="cmd">SqlCommand</param>
        /// <param name="order">订单</param>
        /// <param name="orderId">返回的OrderId</param>
        /// <returns>返回错误信息</returns>
        private string InsertOrder(SqlCommand cmd, OrderInfo order, out int orderId)
        {
            // Stays 0 if anything below throws. The public overload treats 0 as a failure.
            orderId = 0;
            try
            {
                // The procedure writes the new OrderId into this output parameter, which is read
                // after execution.
                SqlParameter oSpOrderId = new SqlParameter("@OrderId", SqlDbType.Int);  //OutPut参数用以返回新插入的OrderId
                oSpOrderId.Direction = ParameterDirection.Output;
                SqlParameter[] spParams = 
                {
                    oSpOrderId,
                    new SqlParameter("@OrderNo",  order.OrderNo),
                    new SqlParameter("@UserId",    order.UserId),
                    new SqlParameter("@ReceiverName",    order.ReceiverName),
                    new SqlParameter("@CountryId",    order.CountryId),
                    new SqlParameter("@ProvinceId",    order.ProvinceId),
                    new SqlParameter("@CityId",    order.CityId),
                    new SqlParameter("@RegionId",    order.RegionId),
                    new SqlParameter("@ReceiverAddress",    order.ReceiverAddress),
                    new SqlParameter("@ReceiverPostalCode",    order.ReceiverPostalCode),
                    new SqlParameter("@ReceiverTel",    order.ReceiverTel),
                    new SqlParameter("@ReceiverMobile",    order.ReceiverMobile),
                    new SqlParameter("@ShippingId",    order.ShippingId),
                    new SqlParameter("@PaymentId",    order.PaymentId),
                    new SqlParameter("@ArriveTimeId",    order.ArriveTimeId),
                    new SqlParameter("@GoodsNumber",    order.GoodsNumber),
                    new SqlParameter("@GoodsAmount",    order.GoodsAmount),
                    new SqlParameter("@FactAmount",    order.FactAmount),
                    new SqlParameter("@PresentAmount",    order.PresentAmount),
                    new SqlParameter("@PresentIntegral",    order.PresentIntegral),
                    new SqlParameter("@OrderStatus",    order.OrderStatus),
                    new SqlParameter("@Des",    order.Des),
                    new SqlParameter("@InvoiceName",    order.MyOrderInvoice.InvoiceName),
                    new SqlParameter("@GoodsTypeId",    order.MyOrderInvoice.GoodsTypeId)
                };

                //执行操作
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = OrderSP.OrderInfoInsert;
                // The command is shared with the goods batch insert in the same transaction, so
                // parameters left from earlier use are cleared before this call's set is added.
                cmd.Parameters.Clear();
                cmd.Parameters.AddRange(spParams);
                cmd.ExecuteNonQuery();
                // If the procedure leaves the output as DBNull, Convert.ToInt32 throws. The catch
                // below then turns that into a returned message.
                orderId = Convert.ToInt32(oSpOrderId.Value);

                return b2cCommon.def.SUCCESS;
            }
            catch (System.Exception ex)
            {
                // The exception becomes a message, and the transaction is left for the caller to
                // roll back.
                return ex.Message;
            }
        }

        /// <summary>
        /// 插入订单
        /// </summary>
        /// <param name="order">订单</param>
        /// <returns>返回错误信息</returns>
        public string InsertOrder(OrderInfo order)
        {
            // The transaction is named so that each Rollback call refers to it by this name.
            string tran = "t1";
            // The connection is opened before the try block, so an error while opening is thrown
            // to the caller rather than returned as a message.
            SqlConnection myConn = new SqlConnection(Config.B2CDBCONNSTR);
            myConn.Open();
            SqlTransaction myTran = myConn.BeginTransaction(tran);

            // The command is bound to both the connection and the transaction, so both inserts run
            // inside the same transaction.
            SqlCommand myCmd = new SqlCommand();
            myCmd.Connection = myConn;
            myCmd.Transaction = myTran;

            try
            {
                int orderId;
                string ret = InsertOrder(myCmd, order, out orderId);//1.1)插入OrderInfo
                if (ret != b2cCommon.def.SUCCESS)
                {
                    myTran.Rollback(tran);
                    return ret;
                }
                // A zero ID is treated as a failure even when the insert reported SUCCESS.
                if (orderId == 0)
                {
                    myTran.Rollback(tran);
                    return "OrderId等于0";
                }
                // The new ID is written onto the caller's order object here, and it stays set even
                // if the goods insert later rolls back.
                order.OrderId = orderId;
                OrderGoodsInfoDA orderGoodsDA = new OrderGoodsInfoDA();
                // Passing myCmd keeps the goods rows in the same transaction as the header, so
                // either both are committed or neither is.
                ret = orderGoodsDA.InsertOrderGoodsBatch(myCmd, order.OrderId, order.OrderNo, order.UserId, order.MyOrderGoodsList);//1.2)插入OrderGoodsInfo
                if (ret != b2cCommon.def.SUCCESS)
                {
                    myTran.Rollback(tran);
                    return ret;
                }

                // Commit happens only after both the header and the goods inserts return SUCCESS.
                myTran.Commit();
                return b2cCommon.def.SUCCESS;
            }
            catch(Exception ex)
            {
                //2)失败
                myTran.Rollback(tran);
                // Unexpected errors are returned as the ABNORMAL prefix followed by the exception
                // message, which sets them apart from the plain messages returned by the inner
                // steps.
                return b2cCommon.def.ABNORMAL + ex.Message;
            }
            finally
            {
                // Runs on every return path, so the connection, transaction and command are
                // released whether the method commits, rolls back or catches an error.
                if (myConn != null)
                {
                    myConn.Close();
                    myConn.Dispose();
                }

                if (myTran != null)
                {
                    myTran.Dispose();
                }

                if (myCmd != null)
                {
                    myCmd.Dispose();
                }
            }
        }
    }
}
