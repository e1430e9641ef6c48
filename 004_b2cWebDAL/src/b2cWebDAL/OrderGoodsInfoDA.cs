/*
 * Reads and writes order lines in OrderGoodsInfo, joined with goods data. Every method except
 * CheckUserOrderThisGoods returns a status string: def.SUCCESS on success, otherwise the helper's
 * message or the exception text. List outputs stay null when a query fails. The query methods
 * build SQL text, run it through MySqlHelper and map each DataRow into model objects, rewriting
 * picture fields with Function.GetFullPicture. The insert methods run OrderSP.OrderGoodsInfoInsert
 * as a stored procedure on a SqlCommand the caller supplies, so the caller owns its connection and
 * anything wrapped around it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using b2cModel;
using b2cCommon;
using b2cWebDAL;
using static b2cWebDAL.SqlManager;
using b2cWebDAL.Procedure;
using SiteCommon;

namespace b2cWebDAL
{
    public class OrderGoodsInfoDA
    {
        /// <summary>
        /// Lists goods from the user's order lines that are not gifts, are published and are not
        /// deleted, highest OrderGoodsId first. Nothing removes duplicates, so a goods that sits on
        /// three order lines appears three times.
        /// </summary>
        public string GetUserOrderGoodsList(int userId, out List<GoodsInfo> goodsList)
        {
            DataSet ds = null;
            // Assigned before the query so the out parameter is null when the query fails.
            goodsList = null;
            string sql = "select G.GoodsId, G.GoodsNo, G.GoodsName, G.GoodsNameExt, G.Picture1, G.Picture2, G.Picture3, G.OriginalPicture, GU.CommentCount from GoodsInfo G inner join GoodsInfoUpdate GU on G.GoodsId = GU.GoodsId inner join OrderGoodsInfo OG on G.GoodsId = OG.GoodsId where OG.UserId = " + userId + " and G.GiftFlag = 0 and G.PublishFlag = 1 and G.DeleteFlag = 0 order by OG.OrderGoodsId DESC";
            string result = MySqlHelper.ExecDatasetSql(sql, out ds);

            if (!result.Equals(def.SUCCESS))
            {
                return result;
            }
            // Capacity is the row count; zero matching rows gives an empty list, not null.
            goodsList = new List<GoodsInfo>(ds.Tables[0].Rows.Count);

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                GoodsInfo goodsInfo = new GoodsInfo();
                // Load fills the fields from the row's columns; the four picture paths it sets are
                // then replaced with the GetFullPicture result.
                goodsInfo.Load(row);
                goodsInfo.Picture1 = Function.GetFullPicture(goodsInfo.Picture1);
                goodsInfo.Picture2 = Function.GetFullPicture(goodsInfo.Picture2);
                goodsInfo.Picture3 = Function.GetFullPicture(goodsInfo.Picture3);
                goodsInfo.OriginalPicture = Function.GetFullPicture(goodsInfo.OriginalPicture);
                goodsList.Add(goodsInfo);
            }
            return result;
        }

        /// <summary>
        /// Pages the same filtered order lines as GetUserOrderGoodsList, but each item also carries
        /// its order number and order time, with the goods nested in MyGoodsInfo. recordCount and
        /// the page rows both come from GetPagingRecordIndex.
        /// </summary>
        public string GetPagingGoodsList(int pageIndex, int pageSize, int userId, out int recordCount, out List<OrderGoodsInfo> orderGoodsList)
        {
            DataTable dt = null;
            recordCount = 0;
            orderGoodsList = null;

            // Despite its name, this is the joined table source handed to the paging helper; index
            // names the column to sort by and sort its direction.
            string fields = "OrderGoodsInfo OG inner join GoodsInfo G on OG.GoodsId = G.GoodsId inner join GoodsInfoUpdate GU on OG.GoodsId = GU.GoodsId";
            string columns = "G.GoodsId, G.GoodsNo, G.GoodsName, G.GoodsNameExt, G.Picture1, G.Picture2, G.Picture3, G.OriginalPicture, GU.CommentCount, OG.OrderNo, OG.OrderTime";
            string index = "OG.OrderGoodsId";
            string sort = "DESC";
            string criteria = "OG.UserId = " + userId + " and G.GiftFlag = 0 and G.PublishFlag = 1 and G.DeleteFlag = 0";
            string result = MySqlHelper.GetPagingRecordIndex(pageIndex, pageSize, fields, columns, criteria, index, sort, out recordCount, out dt);
            if (!result.Equals(def.SUCCESS))
            {
                return result;
            }

            orderGoodsList = new List<OrderGoodsInfo>(dt.Rows.Count);
            // Columns are mapped by hand because each row mixes order columns (OrderNo, OrderTime)
            // with goods and comment-count columns.
            foreach (DataRow row in dt.Rows)
            {
                OrderGoodsInfo orderGoodsInfo = new OrderGoodsInfo();
                orderGoodsInfo.OrderNo = Common.GetString(row["OrderNo"]);
                orderGoodsInfo.OrderTime = Common.GetDateTime(row["OrderTime"]);

                GoodsInfo goodsInfo = new GoodsInfo();
                goodsInfo.GoodsId = Common.GetInt(row["GoodsId"]);
                goodsInfo.GoodsNo = Common.GetString(row["GoodsNo"]);
                goodsInfo.GoodsName = Common.GetString(row["GoodsName"]);
                goodsInfo.GoodsNameExt = Common.GetString(row["GoodsNameExt"]);
                goodsInfo.Picture1 = Function.GetFullPicture(Common.GetString(row["Picture1"]));
                goodsInfo.Picture2 = Function.GetFullPicture(Common.GetString(row["Picture2"]));
                goodsInfo.Picture3 = Function.GetFullPicture(Common.GetString(row["Picture3"]));
                goodsInfo.OriginalPicture = Function.GetFullPicture(Common.GetString(row["OriginalPicture"]));
                goodsInfo.CommentCount = Common.GetInt(row["CommentCount"]);

                orderGoodsInfo.MyGoodsInfo = goodsInfo;
                orderGoodsList.Add(orderGoodsInfo);
            }

            return result;
        }

        /// <summary>
        /// Returns the lines of one order. The UserId condition means another user's order id
        /// yields an empty list with SUCCESS.
        /// </summary>
        public string GetGoodsListByOrder(int userId, int orderId, out List<OrderGoodsInfo> orderGoodsList)
        {
            DataSet ds = null;
            orderGoodsList = null;
            string sql = "select OG.*, G.GoodsNo, G.GoodsName, G.GoodsNameExt from OrderGoodsInfo OG inner join GoodsInfo G on OG.GoodsId = G.GoodsId where OG.OrderId = " + orderId + " and OG.UserId = " + userId + " order by OG.OrderId ASC";
            string result = MySqlHelper.ExecDatasetSql(sql, out ds);

            if (!result.Equals(def.SUCCESS))
            {
                return result;
            }
            orderGoodsList = new List<OrderGoodsInfo>(ds.Tables[0].Rows.Count);

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                OrderGoodsInfo orderGoodsInfo = new OrderGoodsInfo();
                orderGoodsInfo.Load(row);
                // Only GoodsNo, GoodsName and GoodsNameExt are filled; every other field of this
                // GoodsInfo keeps its default value.
                orderGoodsInfo.MyGoodsInfo = new GoodsInfo();
                orderGoodsInfo.MyGoodsInfo.GoodsNo = Common.GetString(row["GoodsNo"]);
                orderGoodsInfo.MyGoodsInfo.GoodsName = Common.GetString(row["GoodsName"]);
                orderGoodsInfo.MyGoodsInfo.GoodsNameExt = Common.GetString(row["GoodsNameExt"]);
                orderGoodsList.Add(orderGoodsInfo);
            }
            return result;
        }

        /// <summary>
        /// True when at least one order line links this user to this goods. A failed query also
        /// returns false, so callers cannot tell a failure from "never ordered".
        /// </summary>
        public bool CheckUserOrderThisGoods(int userId, int goodsId)
        {
            string sql = "select 1 from OrderGoodsInfo where GoodsId = " + goodsId + " and UserId = " + userId;
            DataSet ds = null;
            string result = MySqlHelper.ExecDatasetSql(sql, out ds);
            if (!result.Equals(def.SUCCESS))
            {
                return false;
            }
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts one order line through the stored procedure, passing sixteen fields of
        /// orderGoods as named parameters. Any exception is caught and its message returned in
        /// place of def.SUCCESS.
        /// </summary>
        public string InsertOrderGoodsInfo(SqlCommand cmd, OrderGoodsInfo orderGoods)
        {
            try
            {
                SqlParameter[] parameters = {
                                                new SqlParameter("@OrderId", orderGoods.OrderId),
                                                new SqlParameter("@OrderNo", orderGoods.OrderNo),
                                                new SqlParameter("@UserId", orderGoods.UserId),
                                                new SqlParameter("@GoodsId", orderGoods.GoodsId),
                                                new SqlParameter("@PresentIntegral", orderGoods.PresentIntegral),
                                                new SqlParameter("@GoodsNumber", orderGoods.GoodsNumber),
                                                new SqlParameter("@GoodsPrice", orderGoods.GoodsPrice),
                                                new SqlParameter("@MarketPrice", orderGoods.MarketPrice),
                                                new SqlParameter("@ShopPrice", orderGoods.ShopPrice),
                                                new SqlParameter("@PromotePrice", orderGoods.PromotePrice),
                                                new SqlParameter("@VipDiscount", orderGoods.VipDiscount),
                                                new SqlParameter("@FavourPrice", orderGoods.FavourPrice),
                                                new SqlParameter("@GiftFlag", orderGoods.GiftFlag),
                                                new SqlParameter("@Amount", orderGoods.Amount),
                                                new SqlParameter("@GoodsAttrDes", orderGoods.GoodsAttrDes),
                                                new SqlParameter("@GoodsIdentity", orderGoods.GoodsIdentity)
                                            };

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = OrderSP.OrderGoodsInfoInsert;
                // cmd is reused for every line in InsertOrderGoodsBatch; clearing first stops a
                // second call from adding a second set of the same parameter names.
                cmd.Parameters.Clear();
                cmd.Parameters.AddRange(parameters);
                cmd.ExecuteNonQuery();
                return def.SUCCESS;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Stamps each line with orderId, orderNo and userId, changing the caller's objects, then
        /// inserts them in list order. It stops at the first failure and returns that message;
        /// lines already inserted have been executed on cmd. An empty list returns def.SUCCESS
        /// without touching cmd.
        /// </summary>
        public string InsertOrderGoodsBatch(SqlCommand cmd, int orderId, string orderNo, int userId, List<OrderGoodsInfo> orderGoodsList)
        {
            foreach (OrderGoodsInfo orderGoods in orderGoodsList)
            {
                orderGoods.OrderId = orderId;
                orderGoods.OrderNo = orderNo;
                orderGoods.UserId = userId;
                string result = this.InsertOrderGoodsInfo(cmd, orderGoods);
                if (result != def.SUCCESS)
                {
                    return result;
                }
            }
            return def.SUCCESS;
        }

        public string GetGoodsNameListByOrder(string orderNo, int userId, out List<string> goodsNameList)
        {
            DataSet ds = null;
            goodsNameList = null;
            // A null order number becomes an empty string, and each single quote is doubled, so
            // A'1 becomes A''1 and stays inside the quoted literal below.
            string safeOrderNo = (orderNo ?? string.Empty).Replace("'", "''");
            string sql = "select G.GoodsName from OrderGoodsInfo OG inner join GoodsInfo G on OG.GoodsId = G.GoodsId where OG.OrderNo = '" + safeOrderNo + "' and OG.UserId = " + userId;
            string result = MySqlHelper.ExecDatasetSql(sql, out ds);

            // On failure goodsNameList stays null and the error text is returned.
            if (result == def.SUCCESS)
            {
                goodsNameList = new List<string>(ds.Tables[0].Rows.Count);

                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // A DBNull name becomes an empty string through ToString.
                    goodsNameList.Add(row["GoodsName"].ToString());
                }
            }
            return result;
        }
    }
}
