/*
 * Loads OrderStatus rows into OrderStatus models, either the whole table or one row by StatusId.
 * Both methods report failure only as a null result and drop the helper's status text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using b2cCommon;
using b2cModel;

namespace b2cWebDAL
{
    public class OrderStatusDA
    {
        //查看订单状态列表
        public List<OrderStatus> GetStatusList()
        {
            DataSet ds = null;
            List<OrderStatus> aList = null;
            string sql = "select * from OrderStatus";
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(sql,out ds);
            if (ret.Equals(def.SUCCESS))
            {
                // The list is created only after a successful query, so an empty table gives an
                // empty list while a failed query gives null.
                aList = new List<OrderStatus>(ds.Tables[0].Rows.Count);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    OrderStatus status = new OrderStatus();
                    status.Load(dr);
                    aList.Add(status);
                }
            }
            return aList;
        }



        public OrderStatus GetStatusById(int statusId)
        {
            OrderStatus status = null;
            string sql = "select * from OrderStatus where StatusId = " + statusId;
            DataSet ds = null;
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(sql, out ds);
            if (ret.Equals(def.SUCCESS))
            {
                // A StatusId with no row returns null, the same as a failed query.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    status = new OrderStatus();
                    status.Load(dr);
                }
            }
            return status;
        }
    }
}
