/*
 * Reads payment methods from the OrderPayment table, returns a status string and hands the loaded
 * OrderPayment objects back through out parameters. Unlike the city and status readers, a missing
 * single row becomes a fixed not-found message instead of a silent null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using b2cCommon;
using b2cModel;

namespace b2cWebDAL
{
    public class OrderPaymentDA
    {
        public string GetPaymentById(int paymentId, out OrderPayment payment)
        {
            DataSet ds = null;
            string sql = "select * from OrderPayment where PaymentId = " + paymentId;
            payment = null;
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(sql, out ds);
            if (ret.Equals(def.SUCCESS))
            {
                // If the query succeeds but no row matches PaymentId, ret is replaced by the fixed
                // not-found message, so the caller sees a non-success status and payment stays
                // null.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    payment = new OrderPayment();
                    payment.Load(dr);
                }
                else
                {
                    ret = "数据不存在或已被删除";
                }
            }
            return ret;
        }

        public string GetPaymentList(out List<OrderPayment> paymentList)
        {
            DataSet ds = null;
            paymentList = null;
            string sql = "select * from OrderPayment";
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(sql, out ds);
            if (ret.Equals(def.SUCCESS))
            {
                // Capacity equals the row count. An empty table gives an empty list with a success
                // status, while a failed query leaves the list null and returns the helper's
                // message.
                paymentList = new List<OrderPayment>(ds.Tables[0].Rows.Count);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    OrderPayment op = new OrderPayment();
                    op.Load(dr);
                    paymentList.Add(op);
                }
            }
            return ret;
        }
    }
}
