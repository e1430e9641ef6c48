using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using b2cCommon;
using b2cModel;

namespace b2cWebDAL
{
    public class OrderShippingDA
    {
        /// <summary>
        /// Returns def.SUCCESS with shipping loaded from the first matching row, the not-found
        /// message when no row has this ShippingId, or the helper's error text. shipping stays null
        /// on anything but success.
        /// </summary>
        public string GetShippingById(int shippingId, out OrderShipping shipping)
        {
            DataSet ds = null;
            string sql = "select * from OrderShipping where ShippingId = " + shippingId;
            shipping = null;
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(sql, out ds);
            if (ret.Equals(def.SUCCESS))
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    shipping = new OrderShipping();
                    shipping.Load(dr);
                }
                else
                {
                    ret = "数据不存在或已被删除";
                }
            }
            return ret;
        }

        public string GetShippingList(out List<OrderShipping> shippingList)
        {
            DataSet ds = null;
            shippingList = null;
            string sql = "select * from OrderShipping";
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(sql, out ds);
            if (ret.Equals(def.SUCCESS))
            {
                // An empty table gives an empty list. shippingList stays null only when the query
                // fails.
                shippingList = new List<OrderShipping>(ds.Tables[0].Rows.Count);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    OrderShipping os = new OrderShipping();
                    os.Load(dr);
                    shippingList.Add(os);
                }
            }
            return ret;
        }
    }
}
