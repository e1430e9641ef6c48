/*
 * Business-layer operations on order detail rows. Simple create, read, update and delete calls and
 * paged queries go to a data-access object from DataAccess.CreateORDERDETAIL, while the lookup and
 * stored-query methods create a SQLServerDAL.ORDERDETAIL directly. Most of the code is two
 * UpdateOrderDetailAndOrderMain overloads. Each builds an entire order edit as '|'-separated SQL
 * text, splits it into an array, and hands that array to the data layer in one call. In split
 * mode, removed lines move into a copy of the original header and new lines are inserted there; in
 * in-place mode, removed lines are deleted. Values the batch depends on, such as the order header,
 * the editor's name and the quantities and weights of removed lines, are read before the batch
 * runs, so they reflect the rows as they were before the edit. SqlText and SqlQuotedIdList prepare
 * text so that quotes and '|' do not end a literal or split a statement.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DALFactory;
using Model;
using System.Text;
namespace BLL
{
    /// <summary>
    /// ORDERDETAIL
    /// </summary>
    public class ORDERDETAIL
    {
        /// <summary>
        /// Data-access object obtained from the factory when the instance is built. The single-row,
        /// loop and list methods use it, while the order-edit, lookup and stored-query methods
        /// further down each create a SQLServerDAL.ORDERDETAIL themselves, so changing what the
        /// factory returns does not change those paths.
        /// </summary>
        private readonly IDAL.IORDERDETAIL dal = DataAccess.CreateORDERDETAIL();
        /// <summary>
        /// Every new BLL.ORDERDETAIL runs the field initializer above and asks the factory for its
        /// own data-access object. This includes the instance the edit methods create to call
        /// GetList.
        /// </summary>
        public ORDERDETAIL()
        { }

        #region  成员方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.ORDERDETAIL model)
        {
            // Returns the data layer's string unchanged; this layer does no validation or
            // defaulting of the model.
            return dal.Add(model);
        }
        /// <summary>
        /// 增加一批数据
        /// </summary>
        public void Add(List<Model.ORDERDETAIL> l)
        {
            // Each model is a separate dal.Add call and the returned strings are discarded. An
            // exception from one item ends the loop, and the earlier items have already been
            // handed over. A null list throws before any call; an empty list makes none.
            foreach (Model.ORDERDETAIL m in l)
            {
                dal.Add(m);
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.ORDERDETAIL model)
        {
            // Passes the data layer's success flag straight back without inspecting the model.
            return dal.Update(model);
        }
        /// <summary>
        /// 更新一批数据
        /// </summary>
        public void Update(List<Model.ORDERDETAIL> l)
        {
            // The flags from the individual dal.Update calls are ignored. A false for one model
            // neither stops the loop nor reaches the caller.
            foreach (Model.ORDERDETAIL m in l)
            {
                dal.Update(m);
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string OD_ID)
        {

            // The id is forwarded as is; whether a missing row yields false is decided by the data
            // layer.
            return dal.Delete(OD_ID);
        }
        /// <summary>
        ///删除一批数据
        /// </summary>
        public void Delete(List<string> l)
        {
            // Ids are deleted one at a time in list order and the results are discarded. A
            // duplicate id simply produces a second delete call for the same key.
            foreach (string s in l)
            {
                dal.Delete(s);
            }
        }


        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string OD_ID)
        {
            // Thin forward with no caching, so every call reaches the data layer.
            return dal.Exists(OD_ID);
        }
        
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.ORDERDETAIL GetModel(string OD_ID)
        {
            // Returns the data layer's model object directly. The edit methods below read existing
            // lines through GetOrderDetailById and GetQtyAndWeightByOrderIdAndDetailId instead.
            return dal.GetModel(OD_ID);
        }

        /// <summary>
        /// 得到一个列表全部数据
        /// </summary>
        public List<Model.ORDERDETAIL> GetAllList()
        {
            // The as cast yields null instead of throwing when dal.GetList returns anything other
            // than a List<Model.ORDERDETAIL>, so callers must allow for a null result.
            return dal.GetList() as List<Model.ORDERDETAIL>;
        }
        /// <summary>
        /// Paged query: pageSize and pageIndex pick the page, fldSort and Sort set the order, and
        /// strCondition is passed through as text. The data layer fills pageCount and Counts. The
        /// edit methods call it with size 100, page 1, sort on OD_DETAILID with Sort false, and a
        /// condition that begins with " and ".
        /// </summary>
        public List<Model.ORDERDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {
            // Same as-cast rule as GetAllList: a non-list result comes back as null, which the
            // edit methods test before looping.
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.ORDERDETAIL>;
        }
        /// <summary>
        /// The where text goes to the data layer untouched; the shape of the returned DataSet is
        /// set there.
        /// </summary>
        public DataSet GetOrderDetail(string where)
        {
            return dal.GetOrderDetail(where);
        }
        /// <summary>
        /// Prepares a value to sit between single quotes inside the '|'-separated batch. Each quote
        /// is doubled so the value stays inside its literal. Each '|' becomes '+CHAR(124)+' so the
        /// final split cannot cut the statement, while concatenation puts the pipe back when the
        /// statement runs. Example: O'Neil|x becomes O''Neil'+CHAR(124)+'x, which inside '...'
        /// evaluates to O'Neil|x.
        /// </summary>
        private static string SqlText(string value)
        {
            // A null value stays null. Appending a null string to a StringBuilder adds nothing, so
            // a null note is written as the empty literal ''.
            return value == null ? null : value.Replace("'", "''").Replace("|", "'+CHAR(124)+'");
        }
        /// <summary>
        /// Turns a comma-separated id list into quoted, SqlText-treated literals. The result works
        /// both in an IN (...) clause and, one item at a time, after OD_DETAILID=. Example: "12,
        /// '15',7," becomes '12','15','7'.
        /// </summary>
        private static string SqlQuotedIdList(string idList)
        {
            // TrimEnd removes every trailing comma, so "1,2,," splits into two items. An inner
            // empty item, as in "1,,2", survives the split and becomes ''.
            string[] ids = idList.TrimEnd(',').Split(',');
            for (int i = 0; i < ids.Length; i++)
                ids[i] = "'" + SqlText(ids[i].Trim().Trim('\'')) + "'";
            // Rejoined with plain commas and no trailing comma, which is the form the edit
            // branches split again on ','.
            return string.Join(",", ids);
        }
        /// <summary>
        /// 修改订单，提交事务
        /// </summary>
        public bool UpdateOrderDetailAndOrderMain(string[] sqlCommandArray)
        {
            // Runs a statement array built by the caller. The builders below end in this same
            // data-layer call with their own arrays.
            return new SQLServerDAL.ORDERDETAIL().UpdateOrderDetailAndOrderMain(sqlCommandArray);
        }
        /// <summary>
        /// Applies an order edit as one array of SQL statements. isCreateNewOrder selects split
        /// mode or in-place mode. In split mode, removed lines move to a new order whose ORDER_AID
        /// is orderId, and new lines are inserted there; in in-place mode, removed lines are
        /// deleted. Within each mode, the branch depends on whether deletedOrderDetailsId is empty
        /// and whether newOrderDetails has entries. ckdm and kwdm key the SPKCB stock updates;
        /// userCode goes into OrderNote and is used to look up the editor's name; tranerCode is
        /// stored on the original header.
        /// </summary>
        public bool UpdateOrderDetailAndOrderMain(bool isCreateNewOrder, string orderId, string deletedOrderDetailsId, List<Model.ORDERDETAIL> newOrderDetails, List<Model.ORDERDETAIL> toUpdateOrderDetails, string userCode, string ckdm, string kwdm, string tranerCode)
        {
            //组合sql语句
            if (!string.IsNullOrEmpty(deletedOrderDetailsId))
                deletedOrderDetailsId = SqlQuotedIdList(deletedOrderDetailsId);
            // From here a non-empty deletedOrderDetailsId holds quoted items such as '3','5'. The
            // branches split it on ',' again. They use each item as a quoted literal after
            // OD_DETAILID=, or strip the quotes before passing it to the lookup helpers.
            if (isCreateNewOrder)
            {
                #region 新建订单
                // Split mode with removed ids. Taken whenever deletedOrderDetailsId is anything
                // but the empty string, since a List's Count is never negative. newOrderDetails
                // must still be non-null because its Count is read.
                if (deletedOrderDetailsId != "" && newOrderDetails.Count >= 0)
                {
                    // Each statement appended here ends with '|'. The text is split on that
                    // character at the end, so the order of appends becomes the order of the
                    // resulting array.
                    StringBuilder builder = new StringBuilder();
                    //取原订单
                    Model.ORDERDOC orderInformation = new BLL.ORDERDOC().GetModel(orderId);

                    //获取修改人名称(考虑到离职人员无权限登入，状态仍在线，所以用USERCODE取)
                    string userName = new BLL.USERS().GetModel(userCode).USERS_NAME;

                    // oldWeight sums OD_WEIGHT × OD_QTY over kept lines of the original order with
                    // a positive quantity. newWeight sums the split order's moved and inserted
                    // lines. Example: a kept line of weight 0.5 and quantity 4 adds 2.0 to
                    // oldWeight. Each sum later selects a shipping cost through
                    // TRANERCOST.GetTranCost.
                    decimal oldWeight = 0.00M;
                    decimal newWeight = 0.00M;
                    #region 循环修改商品
                    // Lines in toUpdateOrderDetails are handled in list order. A positive quantity
                    // rewrites the row and, when the header was found, logs an OrderNote; any
                    // other quantity deletes the row.
                    foreach (Model.ORDERDETAIL orderDetail in toUpdateOrderDetails)
                    {
                        // Example: OD_QTY 3 produces an UPDATE and a note, and adds 3 × OD_WEIGHT
                        // to oldWeight. OD_QTY 0 produces only a DELETE, with no note and no
                        // weight.
                        if (orderDetail.OD_QTY > 0)
                        {
                            // Quantity, both amounts, note, points and weight come straight from
                            // the model. Only OD_NOTE passes through SqlText; numbers are written
                            // in their default text form for the current culture.
                            builder.Append(" update ORDERDETAIL set OD_QTY=");
                            builder.Append(orderDetail.OD_QTY);
                            builder.Append(", OD_AAMT=");
                            builder.Append(orderDetail.OD_AAMT);
                            builder.Append(", OD_SAMT=");
                            builder.Append(orderDetail.OD_SAMT);
                            builder.Append(", OD_NOTE='");
                            builder.Append(SqlText(orderDetail.OD_NOTE));
                            builder.Append("', OD_ITG=");
                            builder.Append(orderDetail.OD_ITG);
                            builder.Append(", OD_WEIGHT=");
                            builder.Append(orderDetail.OD_WEIGHT);
                            // The row is matched on the pair orderId and OD_DETAILID, so the same
                            // detail id under another order is untouched.
                            builder.Append(" where OD_ID='");
                            builder.Append(orderId);
                            builder.Append("' and OD_DETAILID='");
                            builder.Append(orderDetail.OD_DETAILID);
                            // The closing quote and '|' end the statement; the final Split makes
                            // this segment one array element.
                            builder.Append("'|");
                            // Notes need fields of the original header. When ORDERDOC.GetModel
                            // found nothing, the line is still updated but no note is written.
                            if (orderInformation != null)
                            {
                                // The note is filed under the original ORDER_ID, with the editor's
                                // user code and the order's current ORDER_STATETYPECODE as
                                // ON_NOTETYPE. Its text records the editor, time, product code,
                                // name, colour, size and new quantity.
                                builder.Append(" insert into OrderNote(ON_BILLNO,ON_USERCODE,ON_TIME,ON_NOTETYPE,ON_NOTE) values('");
                                builder.Append(orderInformation.ORDER_ID);
                                builder.Append("','");
                                builder.Append(userCode);
                                builder.Append("','");
                                // DateTime.Now is read separately for ON_TIME and for the note
                                // text, each written in the current culture's default format, so
                                // the two stamps can differ slightly.
                                builder.Append(DateTime.Now);
                                builder.Append("','");
                                builder.Append(orderInformation.ORDER_STATETYPECODE);
                                builder.Append("','修改人:");
                                builder.Append(userName);
                                builder.Append(" 修改时间:");
                                builder.Append(DateTime.Now);
                                builder.Append(" 商品代码:");
                                builder.Append(orderDetail.OD_CMDCODE);
                                builder.Append(" 商品名称:");
                                // The product name and the GUIGE1 and GUIGE2 names for the colour
                                // and size codes are looked up while the batch is being built.
                                // That is three reads per kept line before anything is submitted.
                                builder.Append(new BLL.SHANGPIN().GetModel(orderDetail.OD_CMDCODE).SPMC);
                                builder.Append(" 商品颜色:");
                                builder.Append(new BLL.GUIGE1().GetMC(orderDetail.OD_COLORCODE));
                                builder.Append(" 商品尺码:");
                                builder.Append(new BLL.GUIGE2().GetMC(orderDetail.OD_SIZECODE));
                                builder.Append(" 修改后数量:");
                                builder.Append(orderDetail.OD_QTY);
                                builder.Append("')|");
                            }

                            // Only kept lines with a positive quantity reach this sum. Deleted
                            // lines, and lines in the order that are absent from
                            // toUpdateOrderDetails, add nothing to oldWeight.
                            oldWeight += orderDetail.OD_WEIGHT * orderDetail.OD_QTY;
                        }
                        else
                        {
                            // A non-positive quantity removes the line from the original order.
                            // Unlike the removed ids below, the line is not moved to the split
                            // order and no stock statement is written for it.
                            builder.Append(" delete from ORDERDETAIL where OD_ID='");
                            builder.Append(orderId);
                            builder.Append("' and OD_DETAILID='");
                            builder.Append(orderDetail.OD_DETAILID);
                            builder.Append("'|");
                        }
                    }
                    #endregion

                    // Without the original header nothing after this point is appended. The batch
                    // then carries only the line updates and deletes built above, with no split
                    // order, stock change or header totals.
                    if (orderInformation != null)
                    {
                        #region 复制新订单并提交事务
                        string newOrderId = new SQLServerDAL.ORDERDOC().GetNewOrderID();
                        Common.ADDLSH("400101");
                        string newOrderId2 = new SQLServerDAL.ORDERDOC().GetNewOrderID();
                        Common.ADDLSH("400101");
                        // An empty or null id stops all split-order work: no header copy, moves,
                        // inserts, stock statements or header recalculation are appended. The line
                        // edits gathered above are still submitted at the end.
                        if (newOrderId2 != null && newOrderId2 != "")
                        {
                            // Copies the original header into a new ORDERDOC row. Text fields are
                            // quoted, while ORDER_TRANCOST, ORDER_ITGBUY, ORDER_ITG, ORDER_NINV
                            // and ORDER_APAY are written bare as numbers. The column list and the
                            // value list must stay in the same order whenever either changes.
                            builder.Append(" insert into ORDERDOC([ORDER_ID],[ORDER_AID],[ORDER_CUSTOMERCODE],[ORDER_OFCODE],[ORDER_DTCODE],[ORDER_TRANERCODE],");
                            builder.Append("[ORDER_TRANCOST],[ORDER_COSTNATURE],[ORDER_GETER],[ORDER_GETERPHONE1],[ORDER_GETERPHONE2],[ORDER_GETADDRESS],");
                            builder.Append("[ORDER_GETPOSTCODE],[ORDER_CREATER],[ORDER_CREATEDATE],[ORDER_STATETYPECODE],[ORDER_FIELD1],[ORDER_FIELD2],");
                            builder.Append("[ORDER_ITGBUY],[ORDER_ITG],[ORDER_NINV],[ORDER_INVTITLE],[ORDER_OFFERTYPE],[ORDER_OFFERID],[ORDER_NOTE],[ORDER_APAY],[order_Province],[order_city],[order_area])VALUES('");
                            builder.Append(newOrderId2);
                            builder.Append("','");
                            // ORDER_AID receives the original orderId, linking the split order
                            // back to the order it came from.
                            builder.Append(orderId);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_CUSTOMERCODE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_OFCODE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_DTCODE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_TRANERCODE);
                            builder.Append("',");
                            // The original shipping cost is copied only as a starting value. The
                            // header update appended at the end of this block overwrites it with
                            // actualTran2.
                            builder.Append(orderInformation.ORDER_TRANCOST);
                            builder.Append(",'");
                            builder.Append(orderInformation.ORDER_COSTNATURE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_GETER);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_GETERPHONE1);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_GETERPHONE2);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_GETADDRESS);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_GETPOSTCODE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_CREATER);
                            builder.Append("','");
                            // ORDER_CREATEDATE is the current time, not the original order's
                            // creation date.
                            builder.Append(DateTime.Now);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_STATETYPECODE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_FIELD1);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_FIELD2);
                            builder.Append("',");
                            builder.Append(orderInformation.ORDER_ITGBUY);
                            builder.Append(",");
                            builder.Append(orderInformation.ORDER_ITG);
                            builder.Append(",");
                            builder.Append(orderInformation.ORDER_NINV);
                            builder.Append(",'");
                            builder.Append(orderInformation.ORDER_INVTITLE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_OFFERTYPE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_OFFERID);
                            // ORDER_NOTE is the fixed text 差异订单 in place of the original note, and
                            // ORDER_APAY follows unquoted.
                            builder.Append("','差异订单',");
                            builder.Append(orderInformation.ORDER_APAY);
                            builder.Append(",'");
                            builder.Append(orderInformation.ORDER_PROVINCE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_CITY);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_AREA);
                            builder.Append("')|");
                            // split1 separates the quoted id list; split2 strips the surrounding
                            // quotes before an id goes to the lookup helpers.
                            char[] split1 = new char[] { ',' };
                            char[] split2 = new char[] { '\'' };
                            // Items keep their quotes here, for example "'5'", because they are
                            // placed straight into the SQL after OD_DETAILID=.
                            string[] deleteOrderDetails = deletedOrderDetailsId.TrimEnd(split1).Split(split1);
                            // For each removed id, an UPDATE reassigns OD_ID from orderId to
                            // newOrderId2, so in split mode the line moves to the new order
                            // instead of being deleted. Its weight is added to newWeight, and a
                            // note with quantity 0 is logged on the original order.
                            for (int index = 0; index < deleteOrderDetails.Length; index++)
                            {
                                //将差分出来的订单分离
                                #region 分离差异订单
                                builder.Append("update ORDERDETAIL set OD_ID='"+newOrderId2+"' where OD_ID='"+orderId+"' and OD_DETAILID="+deleteOrderDetails[index]+" |");
                                // The lookup uses the unquoted id ("'5'" becomes "5") and runs
                                // now, before the batch executes, so the row is still found under
                                // orderId. If no row comes back, nothing is added to newWeight.
                                DataSet qtyAndWeight = GetQtyAndWeightByOrderIdAndDetailId(orderId, deleteOrderDetails[index].TrimEnd(split2).TrimStart(split2));
                                if (qtyAndWeight.Tables[0].Rows.Count > 0)
                                {
                                    // A moved line's weight is quantity × weight from the
                                    // database, e.g. 2 × 1.5 = 3.0. A DBNull in either column
                                    // makes Convert.ToDecimal throw.
                                    newWeight += System.Convert.ToDecimal(qtyAndWeight.Tables[0].Rows[0]["od_qty"]) * System.Convert.ToDecimal(qtyAndWeight.Tables[0].Rows[0]["od_weight"]);
                                }

                                // Note text for a moved line comes from GetOrderDetailById, whose
                                // first table must supply OD_CMDCODE, SPMC, COLOR and SIZE. When
                                // it returns no row, the move still happens but no note is
                                // written.
                                if (orderInformation != null)
                                {
                                    DataSet dt = GetOrderDetailById(orderId, deleteOrderDetails[index].TrimEnd(split2).TrimStart(split2));
                                    if (dt.Tables[0].Rows.Count > 0)
                                    {
                                        builder.Append(" insert into OrderNote(ON_BILLNO,ON_USERCODE,ON_TIME,ON_NOTETYPE,ON_NOTE) values('");
                                        builder.Append(orderInformation.ORDER_ID);
                                        builder.Append("','");
                                        builder.Append(userCode);
                                        builder.Append("','");
                                        builder.Append(DateTime.Now);
                                        builder.Append("','");
                                        builder.Append(orderInformation.ORDER_STATETYPECODE);
                                        builder.Append("','修改人:");
                                        builder.Append(userName);
                                        builder.Append(" 修改时间:");
                                        builder.Append(DateTime.Now);
                                        builder.Append(" 商品代码:");
                                        builder.Append(dt.Tables[0].Rows[0]["OD_CMDCODE"].ToString());
                                        builder.Append(" 商品名称:");
                                        builder.Append(dt.Tables[0].Rows[0]["SPMC"].ToString());
                                        builder.Append(" 商品颜色:");
                                        builder.Append(dt.Tables[0].Rows[0]["COLOR"].ToString());
                                        builder.Append(" 商品尺码:");
                                        builder.Append(dt.Tables[0].Rows[0]["SIZE"].ToString());
                                        builder.Append(" 修改后数量:");
                                        // The recorded quantity is 0 because the line no longer
                                        // belongs to the original order once the batch runs.
                                        builder.Append(0);
                                        builder.Append("')|");
                                    }
                                }
                                #endregion
                            }
                            // New lines are inserted under newOrderId2, not orderId, and keep the
                            // OD_DETAILID given in the model. OD_NOTE is written as SQL NULL
                            // whatever the model holds.
                            foreach (Model.ORDERDETAIL orderDetail in newOrderDetails)
                            {
                                builder.Append("INSERT INTO ORDERDETAIL([OD_ID],[OD_DETAILID],[OD_CMDCODE],[OD_COLORCODE],[OD_SIZECODE],");
                                builder.Append("[OD_QTY],[OD_SENDQTY],[OD_SPRICE],[OD_DISC],[OD_APRICE],[OD_SAMT],[OD_AAMT],[OD_NOTE],[OD_FIELD1],");
                                builder.Append("[OD_FIELD2],[OD_SPPRICE],[OD_GIFT],[OD_ITGBUY],[OD_ITGPRICE],[OD_ITG],[OD_ADDITG],[OD_WEIGHT],");
                                builder.Append("[OD_OFFER],[OD_OFFERTYPE],[OD_OFFERID],[OD_OFFERNO])VALUES('");
                                builder.Append(newOrderId2);
                                builder.Append("','");
                                builder.Append(orderDetail.OD_DETAILID);
                                builder.Append("','");
                                builder.Append(orderDetail.OD_CMDCODE);
                                builder.Append("','");
                                builder.Append(orderDetail.OD_COLORCODE);
                                builder.Append("','");
                                builder.Append(orderDetail.OD_SIZECODE);
                                builder.Append("',");
                                builder.Append(orderDetail.OD_QTY);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_SENDQTY);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_SPRICE);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_DISC);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_APRICE);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_SAMT);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_AAMT);
                                builder.Append(",");
                                // The bare null sets OD_NOTE to NULL; OD_FIELD1 and OD_FIELD2
                                // follow as quoted text.
                                builder.Append("null,'");
                                builder.Append(orderDetail.OD_FIELD1);
                                builder.Append("','");
                                builder.Append(orderDetail.OD_FIELD2);
                                builder.Append("',");
                                builder.Append(orderDetail.OD_SPPRICE);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_GIFT);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_ITGBUY);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_ITGPRICE);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_ITG);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_ADDITG);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_WEIGHT);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_OFFER);
                                builder.Append(",'");
                                builder.Append(orderDetail.OD_OFFERTYPE);
                                builder.Append("','");
                                builder.Append(orderDetail.OD_OFFERID);
                                builder.Append("','");
                                builder.Append(orderDetail.OD_OFFERNO);
                                // This segment ends with "| ", so the next array element starts
                                // with a space, which SQL ignores.
                                builder.Append("')| ");

                                // Example: 3 units of weight 0.4 add 1.2 to the weight that prices
                                // the split order's shipping.
                                newWeight += orderDetail.OD_QTY * orderDetail.OD_WEIGHT;
                            }
                            //修改库存
                            decimal AMT = 0.00M;
                            // Stock pass for new lines. Each line adds its quantity to SL3 of the
                            // SPKCB row matching ckdm, kwdm and the line's product, colour and
                            // size codes; if no such row exists, the UPDATE changes nothing. AMT
                            // sums OD_AAMT over these lines.
                            foreach (Model.ORDERDETAIL orderDetail in newOrderDetails)
                            {
                                builder.Append(" update SPKCB set SL3=SL3+" + orderDetail.OD_QTY);
                                builder.Append(" where CKDM='");
                                builder.Append(ckdm);
                                builder.Append("' and KWDM='");
                                builder.Append(kwdm);
                                builder.Append("' and SPDM='");
                                builder.Append(orderDetail.OD_CMDCODE);
                                builder.Append("' and GG1DM='");
                                builder.Append(orderDetail.OD_COLORCODE);
                                builder.Append("' and GG2DM='");
                                builder.Append(orderDetail.OD_SIZECODE);
                                builder.Append("'|");
                                AMT += orderDetail.OD_AAMT;
                            }

                            int index2, index3;
                            // Fetches up to 100 removed lines (page 1, size 100, ordered by
                            // OD_DETAILID) through a new BLL instance. The condition uses the
                            // quoted list, e.g. OD_DETAILID in('3','5'). It is read before the
                            // batch runs, so the lines are still under orderId.
                            List<Model.ORDERDETAIL> listDeleteOrderDetail = new BLL.ORDERDETAIL().GetList(100, 1, " OD_DETAILID ", false, " and OD_ID='" + orderId + "' and OD_DETAILID in(" + deletedOrderDetailsId.TrimEnd(split1) + ")", out index2, out index3);
                            // A null or empty result means removed lines change neither stock nor
                            // AMT.
                            if (listDeleteOrderDetail != null && listDeleteOrderDetail.Count > 0)
                            {
                                foreach (Model.ORDERDETAIL orderDetail in listDeleteOrderDetail)
                                {
                                    // In split mode, a moved line also adds its quantity to SL3
                                    // and its OD_AAMT to AMT, the same direction as new lines. The
                                    // in-place branches subtract instead.
                                    builder.Append(" update SPKCB set SL3=SL3+" + orderDetail.OD_QTY);
                                    builder.Append(" where CKDM='");
                                    builder.Append(ckdm);
                                    builder.Append("' and KWDM='");
                                    builder.Append(kwdm);
                                    builder.Append("' and SPDM='");
                                    builder.Append(orderDetail.OD_CMDCODE);
                                    builder.Append("' and GG1DM='");
                                    builder.Append(orderDetail.OD_COLORCODE);
                                    builder.Append("' and GG2DM='");
                                    builder.Append(orderDetail.OD_SIZECODE);
                                    builder.Append("'|");
                                    AMT += orderDetail.OD_AAMT;
                                }
                            }

                            // The member total is updated only for orders whose ORDER_DTCODE is
                            // "003". AMT here is new lines plus moved lines, e.g. 120 + 80 passes
                            // 200 as the first argument. The returned SQL is appended as is, with
                            // no '|' added, so its own separators decide how it lands in the
                            // array.
                            if (orderInformation != null)
                                if (orderInformation.ORDER_DTCODE == "003")
                                {
                                    #region 更新会员消费金额
                                    builder.Append(new BLL.V_VIPSET().BuildUpdateVipSetSqlString(AMT, 0, 0, orderInformation.ORDER_CUSTOMERCODE));
                                    #endregion
                                }

                            // Two shipping costs, both using the original carrier code and city:
                            // actualTran1 for the original order from oldWeight, and actualTran2
                            // for the split order from newWeight. orderInformation is non-null
                            // here because of the enclosing check.
                            decimal actualTran1 = new BLL.TRANERCOST().GetTranCost(orderInformation.ORDER_TRANERCODE, orderInformation.ORDER_CITY, oldWeight);
                            decimal actualTran2 = new BLL.TRANERCOST().GetTranCost(orderInformation.ORDER_TRANERCODE, orderInformation.ORDER_CITY, newWeight);

                            // Recomputes the original header after the line statements, so that
                            // when the array runs in order the SUM subqueries see lines already
                            // updated, deleted or moved. Example: remaining OD_AAMT 150,
                            // actualTran1 10 and ORDER_OFFERAMT 20 give ORDER_AMT 150, ORDER_TAMT
                            // 160 and ORDER_AAMT 140. ISNULL makes an order with no lines left
                            // total 0. ORDER_TRANERCODE becomes tranerCode.
                            builder.Append("update orderdoc set ORDER_TRANCOST=" + actualTran1 + ",ORDER_QTY=(SELECT isnull(SUM(OD_QTY),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_AMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_TAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "')+" + actualTran1 + ",ORDER_AAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "')-ORDER_OFFERAMT+" + actualTran1 + ",ORDER_ITG=(SELECT isnull(SUM(OD_ITG),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_WEIGHT=(SELECT isnull(SUM(OD_QTY*OD_WEIGHT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_TRANERCODE='" + tranerCode + "' where order_ID='" + orderId + "'|");
                            // Same totals for the split order using actualTran2. It does not set
                            // ORDER_TRANERCODE, so the split order keeps the carrier code copied
                            // from the original.
                            builder.Append("update orderdoc set ORDER_TRANCOST=" + actualTran2 + ",ORDER_QTY=(SELECT isnull(SUM(OD_QTY),0) FROM orderDETAIL WHERE OD_ID='" + newOrderId2 + "'),ORDER_AMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + newOrderId2 + "'),ORDER_TAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + newOrderId2 + "')+" + actualTran2 + ",ORDER_AAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + newOrderId2 + "')-ORDER_OFFERAMT+" + actualTran2 + ",ORDER_ITG=(SELECT isnull(SUM(OD_ITG),0) FROM orderDETAIL WHERE OD_ID='" + newOrderId2 + "'),ORDER_WEIGHT=(SELECT isnull(SUM(OD_QTY*OD_WEIGHT),0) FROM orderDETAIL WHERE OD_ID='" + newOrderId2 + "') where order_ID='" + newOrderId2 + "'|");
                        }
                        #endregion
                    }

                    // TrimEnd drops the trailing separator so the array has no empty last element;
                    // e.g. "A|B|" becomes ["A","B"].
                    string[] sql = builder.ToString().TrimEnd('|').Split('|');
                    // The result is the data layer's success flag for the whole array.
                    return new SQLServerDAL.ORDERDETAIL().UpdateOrderDetailAndOrderMain(sql);
                }
                else if (deletedOrderDetailsId == "" && newOrderDetails.Count > 0)
                {
                    // Split mode with no removed ids but at least one new line. Kept lines are
                    // edited in place and the new lines alone form the split order; nothing moves.
                    StringBuilder builder = new StringBuilder();
                    //取原订单
                    Model.ORDERDOC orderInformation = new BLL.ORDERDOC().GetModel(orderId);



                    //获取修改人名称(考虑到离职人员无权限登入，状态仍在线，所以用USERCODE取)
                    string userName = new BLL.USERS().GetModel(userCode).USERS_NAME;
                    #region 修改订单
                    // newWeight here comes only from the inserted lines, since no lines are moved
                    // in this branch.
                    decimal oldWeight = 0.00M;
                    decimal newWeight = 0.00M;
                    // Same per-line rule as the first split branch: a positive quantity updates
                    // and logs, otherwise the row is deleted.
                    foreach (Model.ORDERDETAIL orderDetail in toUpdateOrderDetails)
                    {
                        // Lines with zero or negative OD_QTY skip the note and contribute no
                        // weight.
                        if (orderDetail.OD_QTY > 0)
                        {
                            builder.Append(" update ORDERDETAIL set OD_QTY=");
                            builder.Append(orderDetail.OD_QTY);
                            builder.Append(", OD_AAMT=");
                            builder.Append(orderDetail.OD_AAMT);
                            builder.Append(", OD_SAMT=");
                            builder.Append(orderDetail.OD_SAMT);
                            builder.Append(", OD_NOTE='");
                            builder.Append(SqlText(orderDetail.OD_NOTE));
                            builder.Append("', OD_ITG=");
                            builder.Append(orderDetail.OD_ITG);
                            builder.Append(", OD_WEIGHT=");
                            builder.Append(orderDetail.OD_WEIGHT);
                            builder.Append(" where OD_ID='");
                            builder.Append(orderId);
                            builder.Append("' and OD_DETAILID='");
                            builder.Append(orderDetail.OD_DETAILID);
                            builder.Append("'|");
                            // A missing header skips the note but not the UPDATE above.
                            if (orderInformation != null)
                            {
                                builder.Append(" insert into OrderNote(ON_BILLNO,ON_USERCODE,ON_TIME,ON_NOTETYPE,ON_NOTE) values('");
                                builder.Append(orderInformation.ORDER_ID);
                                builder.Append("','");
                                builder.Append(userCode);
                                builder.Append("','");
                                builder.Append(DateTime.Now);
                                builder.Append("','");
                                builder.Append(orderInformation.ORDER_STATETYPECODE);
                                builder.Append("','修改人:");
                                builder.Append(userName);
                                builder.Append(" 修改时间:");
                                builder.Append(DateTime.Now);
                                builder.Append(" 商品代码:");
                                builder.Append(orderDetail.OD_CMDCODE);
                                builder.Append(" 商品名称:");
                                builder.Append(new BLL.SHANGPIN().GetModel(orderDetail.OD_CMDCODE).SPMC);
                                builder.Append(" 商品颜色:");
                                builder.Append(new BLL.GUIGE1().GetMC(orderDetail.OD_COLORCODE));
                                builder.Append(" 商品尺码:");
                                builder.Append(new BLL.GUIGE2().GetMC(orderDetail.OD_SIZECODE));
                                builder.Append(" 修改后数量:");
                                builder.Append(orderDetail.OD_QTY);
                                builder.Append("')|");
                            }

                            // Kept lines feed oldWeight, which alone prices the original order's
                            // shipping below.
                            oldWeight += orderDetail.OD_WEIGHT * orderDetail.OD_QTY;
                        }
                        else
                        {
                            // Removal by quantity deletes the row from the original order and
                            // writes no stock statement.
                            builder.Append(" delete from ORDERDETAIL where OD_ID='");
                            builder.Append(orderId);
                            builder.Append("' and OD_DETAILID='");
                            builder.Append(orderDetail.OD_DETAILID);
                            builder.Append("'|");
                        }
                    }
                    #endregion

                    // With no original header nothing more is added, leaving only the line edits.
                    if (orderInformation != null)
                    {
                        #region 复制新订单并提交事务
                        string newOrderId = new SQLServerDAL.ORDERDOC().GetNewOrderID();
                        Common.ADDLSH("400101");
                        string newOrderId2 = new SQLServerDAL.ORDERDOC().GetNewOrderID();
                        Common.ADDLSH("400101");
                        // All split-order statements depend on a non-empty id from GetNewOrderID.
                        if (newOrderId2 != null && newOrderId2 != "")
                        {
                            // Same column and value order as the header copy in the first split
                            // branch.
                            builder.Append(" insert into ORDERDOC([ORDER_ID],[ORDER_AID],[ORDER_CUSTOMERCODE],[ORDER_OFCODE],[ORDER_DTCODE],[ORDER_TRANERCODE],");
                            builder.Append("[ORDER_TRANCOST],[ORDER_COSTNATURE],[ORDER_GETER],[ORDER_GETERPHONE1],[ORDER_GETERPHONE2],[ORDER_GETADDRESS],");
                            builder.Append("[ORDER_GETPOSTCODE],[ORDER_CREATER],[ORDER_CREATEDATE],[ORDER_STATETYPECODE],[ORDER_FIELD1],[ORDER_FIELD2],");
                            builder.Append("[ORDER_ITGBUY],[ORDER_ITG],[ORDER_NINV],[ORDER_INVTITLE],[ORDER_OFFERTYPE],[ORDER_OFFERID],[ORDER_NOTE],[ORDER_APAY],[order_Province],[order_city],[order_area])VALUES('");
                            builder.Append(newOrderId2);
                            builder.Append("','");
                            // ORDER_AID again carries the original orderId.
                            builder.Append(orderId);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_CUSTOMERCODE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_OFCODE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_DTCODE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_TRANERCODE);
                            builder.Append("',");
                            builder.Append(orderInformation.ORDER_TRANCOST);
                            builder.Append(",'");
                            builder.Append(orderInformation.ORDER_COSTNATURE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_GETER);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_GETERPHONE1);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_GETERPHONE2);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_GETADDRESS);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_GETPOSTCODE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_CREATER);
                            builder.Append("','");
                            builder.Append(DateTime.Now);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_STATETYPECODE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_FIELD1);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_FIELD2);
                            builder.Append("',");
                            builder.Append(orderInformation.ORDER_ITGBUY);
                            builder.Append(",");
                            builder.Append(orderInformation.ORDER_ITG);
                            builder.Append(",");
                            builder.Append(orderInformation.ORDER_NINV);
                            builder.Append(",'");
                            builder.Append(orderInformation.ORDER_INVTITLE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_OFFERTYPE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_OFFERID);
                            // The fixed note text marks the row as the split order.
                            builder.Append("','差异订单',");
                            builder.Append(orderInformation.ORDER_APAY);
                            builder.Append(",'");
                            builder.Append(orderInformation.ORDER_PROVINCE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_CITY);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_AREA);
                            builder.Append("')|");
                            // Each new line is inserted under newOrderId2 with OD_NOTE NULL and
                            // adds OD_QTY × OD_WEIGHT to newWeight.
                            foreach (Model.ORDERDETAIL orderDetail in newOrderDetails)
                            {
                                builder.Append("INSERT INTO ORDERDETAIL([OD_ID],[OD_DETAILID],[OD_CMDCODE],[OD_COLORCODE],[OD_SIZECODE],");
                                builder.Append("[OD_QTY],[OD_SENDQTY],[OD_SPRICE],[OD_DISC],[OD_APRICE],[OD_SAMT],[OD_AAMT],[OD_NOTE],[OD_FIELD1],");
                                builder.Append("[OD_FIELD2],[OD_SPPRICE],[OD_GIFT],[OD_ITGBUY],[OD_ITGPRICE],[OD_ITG],[OD_ADDITG],[OD_WEIGHT],");
                                builder.Append("[OD_OFFER],[OD_OFFERTYPE],[OD_OFFERID],[OD_OFFERNO])VALUES('");
                                builder.Append(newOrderId2);
                                builder.Append("','");
                                builder.Append(orderDetail.OD_DETAILID);
                                builder.Append("','");
                                builder.Append(orderDetail.OD_CMDCODE);
                                builder.Append("','");
                                builder.Append(orderDetail.OD_COLORCODE);
                                builder.Append("','");
                                builder.Append(orderDetail.OD_SIZECODE);
                                builder.Append("',");
                                builder.Append(orderDetail.OD_QTY);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_SENDQTY);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_SPRICE);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_DISC);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_APRICE);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_SAMT);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_AAMT);
                                builder.Append(",");
                                builder.Append("null,'");
                                builder.Append(orderDetail.OD_FIELD1);
                                builder.Append("','");
                                builder.Append(orderDetail.OD_FIELD2);
                                builder.Append("',");
                                builder.Append(orderDetail.OD_SPPRICE);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_GIFT);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_ITGBUY);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_ITGPRICE);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_ITG);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_ADDITG);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_WEIGHT);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_OFFER);
                                builder.Append(",'");
                                builder.Append(orderDetail.OD_OFFERTYPE);
                                builder.Append("','");
                                builder.Append(orderDetail.OD_OFFERID);
                                builder.Append("','");
                                builder.Append(orderDetail.OD_OFFERNO);
                                builder.Append("')| ");

                                // This is the only source of newWeight in this branch, and the
                                // branch requires at least one new line.
                                newWeight += orderDetail.OD_QTY * orderDetail.OD_WEIGHT;
                            }
                            //修改库存
                            decimal AMT = 0.00M;
                            // Stock and AMT come only from the new lines, since there is no
                            // removed-id list to query here.
                            foreach (Model.ORDERDETAIL orderDetail in newOrderDetails)
                            {
                                builder.Append(" update SPKCB set SL3=SL3+" + orderDetail.OD_QTY);
                                builder.Append(" where CKDM='");
                                builder.Append(ckdm);
                                builder.Append("' and KWDM='");
                                builder.Append(kwdm);
                                builder.Append("' and SPDM='");
                                builder.Append(orderDetail.OD_CMDCODE);
                                builder.Append("' and GG1DM='");
                                builder.Append(orderDetail.OD_COLORCODE);
                                builder.Append("' and GG2DM='");
                                builder.Append(orderDetail.OD_SIZECODE);
                                builder.Append("'|");
                                AMT += orderDetail.OD_AAMT;
                            }

                            // For "003" orders the member total receives AMT from new lines only.
                            if (orderInformation != null)
                                if (orderInformation.ORDER_DTCODE == "003")
                                {
                                    #region 更新会员消费金额

                                    builder.Append(new BLL.V_VIPSET().BuildUpdateVipSetSqlString(AMT, 0, 0, orderInformation.ORDER_CUSTOMERCODE));		//消费金金额修改完毕
                                    #endregion
                                }

                            // actualTran1 prices the original order from kept weight; actualTran2
                            // prices the split order from new-line weight.
                            decimal actualTran1 = new BLL.TRANERCOST().GetTranCost(orderInformation.ORDER_TRANERCODE, orderInformation.ORDER_CITY, oldWeight);
                            decimal actualTran2 = new BLL.TRANERCOST().GetTranCost(orderInformation.ORDER_TRANERCODE, orderInformation.ORDER_CITY, newWeight);

                            // The original header is recomputed last, so its sums reflect the
                            // edits above; it also stores tranerCode.
                            builder.Append("update orderdoc set ORDER_TRANCOST=" + actualTran1 + ",ORDER_QTY=(SELECT isnull(SUM(OD_QTY),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_AMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_TAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "')+" + actualTran1 + ",ORDER_AAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "')-ORDER_OFFERAMT+" + actualTran1 + ",ORDER_ITG=(SELECT isnull(SUM(OD_ITG),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_WEIGHT=(SELECT isnull(SUM(OD_QTY*OD_WEIGHT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_TRANERCODE='" + tranerCode + "' where order_ID='" + orderId + "'|");
                            // The split order's totals come from its inserted rows plus
                            // actualTran2, which replaces the copied ORDER_TRANCOST.
                            builder.Append("update orderdoc set ORDER_TRANCOST=" + actualTran2 + ",ORDER_QTY=(SELECT isnull(SUM(OD_QTY),0) FROM orderDETAIL WHERE OD_ID='" + newOrderId2 + "'),ORDER_AMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + newOrderId2 + "'),ORDER_TAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + newOrderId2 + "')+" + actualTran2 + ",ORDER_AAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + newOrderId2 + "')-ORDER_OFFERAMT+" + actualTran2 + ",ORDER_ITG=(SELECT isnull(SUM(OD_ITG),0) FROM orderDETAIL WHERE OD_ID='" + newOrderId2 + "'),ORDER_WEIGHT=(SELECT isnull(SUM(OD_QTY*OD_WEIGHT),0) FROM orderDETAIL WHERE OD_ID='" + newOrderId2 + "') where order_ID='" + newOrderId2 + "'|");
                        }
                        #endregion
                    }

                    // Same split as the other branches: the trailing '|' is dropped, then one
                    // element per statement.
                    string[] sql = builder.ToString().TrimEnd('|').Split('|');
                    return new SQLServerDAL.ORDERDETAIL().UpdateOrderDetailAndOrderMain(sql);
                }
                else
                {
                    // Split-mode fallback: deletedOrderDetailsId is empty and newOrderDetails has
                    // no entries. No header is read and no split order, note or stock statement is
                    // written; only totals and line notes change.
                    StringBuilder builder = new StringBuilder();
                    builder.Append("update orderdoc set ORDER_QTY=(SELECT isnull(SUM(OD_QTY),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_AMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_TAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "')+ORDER_TRANCOST,ORDER_AAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "')-ORDER_OFFERAMT+ORDER_TRANCOST,");
                    // The same statement continues with points, weight and tranerCode; the single
                    // '|' ends it.
                    builder.Append("ORDER_ITG=(SELECT isnull(SUM(OD_ITG),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_WEIGHT=(SELECT isnull(SUM(OD_QTY*OD_WEIGHT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_TRANERCODE='" + tranerCode + "' where order_ID='" + orderId + "'|");
                    // Only OD_NOTE of each listed line is rewritten, so the model quantities are
                    // ignored here. Notes are not summed, so placing the header update first
                    // changes no total.
                    foreach (Model.ORDERDETAIL orderDetail in toUpdateOrderDetails)
                    {
                        builder.Append(" update ORDERDETAIL set OD_NOTE='");
                        builder.Append(SqlText(orderDetail.OD_NOTE));
                        builder.Append("' where OD_ID='");
                        builder.Append(orderId);
                        builder.Append("' and OD_DETAILID='");
                        builder.Append(orderDetail.OD_DETAILID);
                        builder.Append("'|");
                    }
                    // The array holds the header update followed by one note update per listed
                    // line.
                    string[] sql = builder.ToString().TrimEnd('|').Split('|');
                    return new SQLServerDAL.ORDERDETAIL().UpdateOrderDetailAndOrderMain(sql);
                }
                #endregion
            }
            else
            {
                #region 修改订单
                // In-place mode with removed ids (any value but the empty string). Removed lines
                // are deleted outright, nothing moves, and no new order is created.
                if (deletedOrderDetailsId != "" && newOrderDetails.Count >= 0)
                {
                    // Statements accumulate here in the same '|' format as in the split branches.
                    StringBuilder builder = new StringBuilder();
                    //取原订单
                    Model.ORDERDOC orderInformation = new BLL.ORDERDOC().GetModel(orderId);

                    //获取修改人名称(考虑到离职人员无权限登入，状态仍在线，所以用USERCODE取)
                    string userName = new BLL.USERS().GetModel(userCode).USERS_NAME;

                    // Only oldWeight exists in this mode; it alone prices shipping for the single
                    // order.
                    decimal oldWeight = 0.00M;
                    #region 1
                    // Kept-line loop, as in split mode.
                    foreach (Model.ORDERDETAIL orderDetail in toUpdateOrderDetails)
                    {
                        // OD_QTY above zero keeps and rewrites the line; otherwise the DELETE in
                        // the else part runs.
                        if (orderDetail.OD_QTY > 0)
                        {
                            builder.Append(" update ORDERDETAIL set OD_QTY=");
                            builder.Append(orderDetail.OD_QTY);
                            builder.Append(", OD_AAMT=");
                            builder.Append(orderDetail.OD_AAMT);
                            builder.Append(", OD_SAMT=");
                            builder.Append(orderDetail.OD_SAMT);
                            builder.Append(", OD_NOTE='");
                            builder.Append(SqlText(orderDetail.OD_NOTE));
                            builder.Append("', OD_ITG=");
                            builder.Append(orderDetail.OD_ITG);
                            builder.Append(", OD_WEIGHT=");
                            builder.Append(orderDetail.OD_WEIGHT);
                            builder.Append(" where OD_ID='");
                            builder.Append(orderId);
                            builder.Append("' and OD_DETAILID='");
                            builder.Append(orderDetail.OD_DETAILID);
                            builder.Append("'|");
                            // The note needs the header's ORDER_ID and state code, so it is
                            // skipped when the header is missing.
                            if (orderInformation != null)
                            {
                                builder.Append(" insert into OrderNote(ON_BILLNO,ON_USERCODE,ON_TIME,ON_NOTETYPE,ON_NOTE) values('");
                                builder.Append(orderInformation.ORDER_ID);
                                builder.Append("','");
                                builder.Append(userCode);
                                builder.Append("','");
                                builder.Append(DateTime.Now);
                                builder.Append("','");
                                builder.Append(orderInformation.ORDER_STATETYPECODE);
                                builder.Append("','修改人:");
                                builder.Append(userName);
                                builder.Append(" 修改时间:");
                                builder.Append(DateTime.Now);
                                builder.Append(" 商品代码:");
                                builder.Append(orderDetail.OD_CMDCODE);
                                builder.Append(" 商品名称:");
                                builder.Append(new BLL.SHANGPIN().GetModel(orderDetail.OD_CMDCODE).SPMC);
                                builder.Append(" 商品颜色:");
                                builder.Append(new BLL.GUIGE1().GetMC(orderDetail.OD_COLORCODE));
                                builder.Append(" 商品尺码:");
                                builder.Append(new BLL.GUIGE2().GetMC(orderDetail.OD_SIZECODE));
                                builder.Append(" 修改后数量:");
                                builder.Append(orderDetail.OD_QTY);
                                builder.Append("')|");
                            }

                            // Example: weight 1.2 × quantity 5 adds 6.0 to oldWeight.
                            oldWeight += orderDetail.OD_WEIGHT * orderDetail.OD_QTY;
                        }
                        else
                        {
                            // This deletion comes from a non-positive quantity, separate from the
                            // removed-id list handled below.
                            builder.Append(" delete from ORDERDETAIL where OD_ID='");
                            builder.Append(orderId);
                            builder.Append("' and OD_DETAILID='");
                            builder.Append(orderDetail.OD_DETAILID);
                            builder.Append("'|");
                        }
                    }
                    #endregion

                    // Removed-id handling, stock, member total and header recomputation all need
                    // the header. Without it, only the line edits above are submitted.
                    if (orderInformation != null)
                    {
                        char[] split1 = new char[] { ',' };
                        char[] split2 = new char[] { '\'' };
                        // Ids keep their quotes, e.g. "'7'", for direct use in the DELETE.
                        string[] deleteOrderDetails = deletedOrderDetailsId.TrimEnd(split1).Split(split1);
                        for (int index = 0; index < deleteOrderDetails.Length; index++)
                        {
                            // Deletes the removed line from orderId; the quoted id follows
                            // OD_DETAILID= with a space before the separator.
                            builder.Append("delete from ORDERDETAIL where OD_ID='" + orderId + "' and OD_DETAILID=" + deleteOrderDetails[index] + " |");

                            if (orderInformation != null)
                            {
                                // Read before the batch runs, so the line about to be deleted
                                // still supplies the note's product code, name, colour and size.
                                // No row means no note.
                                DataSet dt = GetOrderDetailById(orderId, deleteOrderDetails[index].TrimEnd(split2).TrimStart(split2));
                                if (dt.Tables[0].Rows.Count > 0)
                                {
                                    builder.Append(" insert into OrderNote(ON_BILLNO,ON_USERCODE,ON_TIME,ON_NOTETYPE,ON_NOTE) values('");
                                    builder.Append(orderInformation.ORDER_ID);
                                    builder.Append("','");
                                    builder.Append(userCode);
                                    builder.Append("','");
                                    builder.Append(DateTime.Now);
                                    builder.Append("','");
                                    builder.Append(orderInformation.ORDER_STATETYPECODE);
                                    builder.Append("','修改人:");
                                    builder.Append(userName);
                                    builder.Append(" 修改时间:");
                                    builder.Append(DateTime.Now);
                                    builder.Append(" 商品代码:");
                                    builder.Append(dt.Tables[0].Rows[0]["OD_CMDCODE"].ToString());
                                    builder.Append(" 商品名称:");
                                    builder.Append(dt.Tables[0].Rows[0]["SPMC"].ToString());
                                    builder.Append(" 商品颜色:");
                                    builder.Append(dt.Tables[0].Rows[0]["COLOR"].ToString());
                                    builder.Append(" 商品尺码:");
                                    builder.Append(dt.Tables[0].Rows[0]["SIZE"].ToString());
                                    builder.Append(" 修改后数量:");
                                    // Quantity 0 marks the line as removed in the note.
                                    builder.Append(0);
                                    builder.Append("')|");
                                }
                            }
                        }
                        //修改库存
                        decimal AMT = 0.00M;
                        // New lines add to SL3 and to AMT exactly as in split mode.
                        foreach (Model.ORDERDETAIL orderDetail in newOrderDetails)
                        {
                            builder.Append(" update SPKCB set SL3=SL3+" + orderDetail.OD_QTY);
                            builder.Append(" where CKDM='");
                            builder.Append(ckdm);
                            builder.Append("' and KWDM='");
                            builder.Append(kwdm);
                            builder.Append("' and SPDM='");
                            builder.Append(orderDetail.OD_CMDCODE);
                            builder.Append("' and GG1DM='");
                            builder.Append(orderDetail.OD_COLORCODE);
                            builder.Append("' and GG2DM='");
                            builder.Append(orderDetail.OD_SIZECODE);
                            builder.Append("'|");
                            AMT += orderDetail.OD_AAMT;
                        }

                        int index2, index3;
                        // Removed lines are fetched before the DELETEs execute, with the same
                        // paging of 100 rows on page 1.
                        List<Model.ORDERDETAIL> listDeleteOrderDetail = new BLL.ORDERDETAIL().GetList(100, 1, " OD_DETAILID ", false, " and OD_ID='" + orderId + "' and OD_DETAILID in(" + deletedOrderDetailsId.TrimEnd(split1) + ")", out index2, out index3);
                        if (listDeleteOrderDetail != null && listDeleteOrderDetail.Count > 0)
                        {
                            foreach (Model.ORDERDETAIL orderDetail in listDeleteOrderDetail)
                            {
                                // In place, a removed line's quantity is subtracted from SL3 and
                                // its OD_AAMT from AMT. Example: new lines worth 100 and removed
                                // lines worth 30 pass 70 to the member-total builder; with no new
                                // lines, the value is negative, e.g. −30.
                                builder.Append(" update SPKCB set SL3=SL3-" + orderDetail.OD_QTY);
                                builder.Append(" where CKDM='");
                                builder.Append(ckdm);
                                builder.Append("' and KWDM='");
                                builder.Append(kwdm);
                                builder.Append("' and SPDM='");
                                builder.Append(orderDetail.OD_CMDCODE);
                                builder.Append("' and GG1DM='");
                                builder.Append(orderDetail.OD_COLORCODE);
                                builder.Append("' and GG2DM='");
                                builder.Append(orderDetail.OD_SIZECODE);
                                builder.Append("'|");
                                AMT -= orderDetail.OD_AAMT;
                            }
                        }

                        // For "003" orders the member-total builder receives the net AMT.
                        if (orderInformation != null)
                            if (orderInformation.ORDER_DTCODE == "003")
                            {
                                #region 更新会员消费金额
                                builder.Append(new BLL.V_VIPSET().BuildUpdateVipSetSqlString(AMT, 0, 0, orderInformation.ORDER_CUSTOMERCODE));
                                #endregion
                            }

                        // A single shipping cost, from oldWeight, for the single order.
                        decimal actualTran = new BLL.TRANERCOST().GetTranCost(orderInformation.ORDER_TRANERCODE, orderInformation.ORDER_CITY, oldWeight);

                        // Header totals are rebuilt after the deletes. actualTran is added to
                        // ORDER_TAMT and ORDER_AAMT, and ORDER_OFFERAMT is subtracted from
                        // ORDER_AAMT.
                        builder.Append("update orderdoc set ORDER_TRANCOST=" + actualTran + ",ORDER_QTY=(SELECT isnull(SUM(OD_QTY),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_AMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_TAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "')+" + actualTran + ",ORDER_AAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "')-ORDER_OFFERAMT+" + actualTran + ",ORDER_ITG=(SELECT isnull(SUM(OD_ITG),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_WEIGHT=(SELECT isnull(SUM(OD_QTY*OD_WEIGHT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_TRANERCODE='" + tranerCode + "' where order_ID='" + orderId + "'|");
                    }

                    // Trailing separator dropped, then split into the statement array.
                    string[] sql = builder.ToString().TrimEnd('|').Split('|');
                    return new SQLServerDAL.ORDERDETAIL().UpdateOrderDetailAndOrderMain(sql);
                }
                else if (deletedOrderDetailsId == "" && newOrderDetails.Count > 0)
                {
                    // In-place mode with no removed ids and at least one new line. Kept lines are
                    // edited, and new lines affect stock and AMT.
                    StringBuilder builder = new StringBuilder();
                    //取原订单
                    Model.ORDERDOC orderInformation = new BLL.ORDERDOC().GetModel(orderId);



                    //获取修改人名称(考虑到离职人员无权限登入，状态仍在线，所以用USERCODE取)
                    string userName = new BLL.USERS().GetModel(userCode).USERS_NAME;
                    #region 修改订单
                    // oldWeight again counts only kept lines with a positive quantity.
                    decimal oldWeight = 0.00M;
                    // Per-line handling matches the other branches: UPDATE and note, or DELETE.
                    foreach (Model.ORDERDETAIL orderDetail in toUpdateOrderDetails)
                    {
                        // Zero or negative quantity falls through to the DELETE.
                        if (orderDetail.OD_QTY > 0)
                        {
                            builder.Append(" update ORDERDETAIL set OD_QTY=");
                            builder.Append(orderDetail.OD_QTY);
                            builder.Append(", OD_AAMT=");
                            builder.Append(orderDetail.OD_AAMT);
                            builder.Append(", OD_SAMT=");
                            builder.Append(orderDetail.OD_SAMT);
                            builder.Append(", OD_NOTE='");
                            builder.Append(SqlText(orderDetail.OD_NOTE));
                            builder.Append("', OD_ITG=");
                            builder.Append(orderDetail.OD_ITG);
                            builder.Append(", OD_WEIGHT=");
                            builder.Append(orderDetail.OD_WEIGHT);
                            builder.Append(" where OD_ID='");
                            builder.Append(orderId);
                            builder.Append("' and OD_DETAILID='");
                            builder.Append(orderDetail.OD_DETAILID);
                            builder.Append("'|");
                            // The note is written only when the header row was found.
                            if (orderInformation != null)
                            {
                                builder.Append(" insert into OrderNote(ON_BILLNO,ON_USERCODE,ON_TIME,ON_NOTETYPE,ON_NOTE) values('");
                                builder.Append(orderInformation.ORDER_ID);
                                builder.Append("','");
                                builder.Append(userCode);
                                builder.Append("','");
                                builder.Append(DateTime.Now);
                                builder.Append("','");
                                builder.Append(orderInformation.ORDER_STATETYPECODE);
                                builder.Append("','修改人:");
                                builder.Append(userName);
                                builder.Append(" 修改时间:");
                                builder.Append(DateTime.Now);
                                builder.Append(" 商品代码:");
                                builder.Append(orderDetail.OD_CMDCODE);
                                builder.Append(" 商品名称:");
                                builder.Append(new BLL.SHANGPIN().GetModel(orderDetail.OD_CMDCODE).SPMC);
                                builder.Append(" 商品颜色:");
                                builder.Append(new BLL.GUIGE1().GetMC(orderDetail.OD_COLORCODE));
                                builder.Append(" 商品尺码:");
                                builder.Append(new BLL.GUIGE2().GetMC(orderDetail.OD_SIZECODE));
                                builder.Append(" 修改后数量:");
                                builder.Append(orderDetail.OD_QTY);
                                builder.Append("')|");
                            }

                            // Kept-line weight feeding the single shipping cost.
                            oldWeight += orderDetail.OD_WEIGHT * orderDetail.OD_QTY;
                        }
                        else
                        {
                            // Removal by quantity, with no stock statement.
                            builder.Append(" delete from ORDERDETAIL where OD_ID='");
                            builder.Append(orderId);
                            builder.Append("' and OD_DETAILID='");
                            builder.Append(orderDetail.OD_DETAILID);
                            builder.Append("'|");
                        }
                    }
                    #endregion

                    // Stock, member total and header totals are appended only when the header
                    // exists.
                    if (orderInformation != null)
                    {
                        //修改库存
                        decimal AMT = 0.00M;
                        // Each new line adds its quantity to SL3 for ckdm and kwdm, and its
                        // OD_AAMT to AMT.
                        foreach (Model.ORDERDETAIL orderDetail in newOrderDetails)
                        {
                            builder.Append(" update SPKCB set SL3=SL3+" + orderDetail.OD_QTY);
                            builder.Append(" where CKDM='");
                            builder.Append(ckdm);
                            builder.Append("' and KWDM='");
                            builder.Append(kwdm);
                            builder.Append("' and SPDM='");
                            builder.Append(orderDetail.OD_CMDCODE);
                            builder.Append("' and GG1DM='");
                            builder.Append(orderDetail.OD_COLORCODE);
                            builder.Append("' and GG2DM='");
                            builder.Append(orderDetail.OD_SIZECODE);
                            builder.Append("'|");
                            AMT += orderDetail.OD_AAMT;
                        }

                        // Member total for "003" orders, from new-line amounts only.
                        if (orderInformation != null)
                            if (orderInformation.ORDER_DTCODE == "003")
                            {
                                #region 更新会员消费金额

                                builder.Append(new BLL.V_VIPSET().BuildUpdateVipSetSqlString(AMT, 0, 0, orderInformation.ORDER_CUSTOMERCODE));		//消费金金额修改完毕
                                #endregion
                            }

                        // Shipping is priced from kept-line weight through TRANERCOST.
                        decimal actualTran = new BLL.TRANERCOST().GetTranCost(orderInformation.ORDER_TRANERCODE, orderInformation.ORDER_CITY, oldWeight);

                        // Header recomputed from the rows as they stand after the statements
                        // above; tranerCode stored.
                        builder.Append("update orderdoc set ORDER_TRANCOST=" + actualTran + ",ORDER_QTY=(SELECT isnull(SUM(OD_QTY),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_AMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_TAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "')+" + actualTran + ",ORDER_AAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "')-ORDER_OFFERAMT+" + actualTran + ",ORDER_ITG=(SELECT isnull(SUM(OD_ITG),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_WEIGHT=(SELECT isnull(SUM(OD_QTY*OD_WEIGHT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_TRANERCODE='" + tranerCode + "' where order_ID='" + orderId + "'|");
                    }

                    // One array element per '|'-terminated statement.
                    string[] sql = builder.ToString().TrimEnd('|').Split('|');
                    return new SQLServerDAL.ORDERDETAIL().UpdateOrderDetailAndOrderMain(sql);
                }
                else
                {
                    // In-place fallback: empty deletedOrderDetailsId and no new lines. As in the
                    // split-mode fallback, totals are rebuilt with the stored shipping cost and
                    // only line notes are rewritten.
                    StringBuilder builder = new StringBuilder();
                    // ORDER_QTY sums OD_QTY, and ORDER_WEIGHT sums OD_QTY × OD_WEIGHT, e.g. 2 ×
                    // 0.5 + 1 × 1.0 = 2.0.
                    builder.Append("update orderdoc set ORDER_QTY=(SELECT isnull(SUM(OD_QTY),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_AMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_TAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "')+ORDER_TRANCOST,ORDER_AAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "')-ORDER_OFFERAMT+ORDER_TRANCOST,");
                    builder.Append("ORDER_ITG=(SELECT isnull(SUM(OD_ITG),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_WEIGHT=(SELECT isnull(SUM(OD_QTY*OD_WEIGHT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_TRANERCODE='" + tranerCode + "' where order_ID='" + orderId + "'|");
                    // Each listed line gets its note replaced, with the value passed through
                    // SqlText.
                    foreach (Model.ORDERDETAIL orderDetail in toUpdateOrderDetails)
                    {
                        builder.Append(" update ORDERDETAIL set OD_NOTE='");
                        builder.Append(SqlText(orderDetail.OD_NOTE));
                        builder.Append("' where OD_ID='");
                        builder.Append(orderId);
                        builder.Append("' and OD_DETAILID='");
                        builder.Append(orderDetail.OD_DETAILID);
                        builder.Append("'|");
                    }
                    // The array starts with the header update, then the note updates.
                    string[] sql = builder.ToString().TrimEnd('|').Split('|');
                    return new SQLServerDAL.ORDERDETAIL().UpdateOrderDetailAndOrderMain(sql);
                }
                #endregion
            }
        }

        /// <summary>
        /// 获得订单商品信息
        /// </summary>
        /// <param name="orderid">订单ID</param>
        /// <returns>商品信息（包含单品信息）</returns>
        public DataSet P_Order_GetProductMX(string orderid)
        {
            // Each call creates a fresh SQLServerDAL.ORDERDETAIL rather than going through dal.
            return new SQLServerDAL.ORDERDETAIL().P_Order_GetProductMX(orderid);
        }
        /// <summary>
        /// 修改订单商品信息SQL
        /// </summary>
        /// <param name="orderid">订单ID</param>
        /// <param name="od_detailid">订单内容编号</param>
        /// <param name="color">颜色</param>
        /// <param name="size">尺寸</param>
        /// <param name="sl">数量</param>
        /// <param name="zk">折扣</param>
        /// <returns>修改成功返回True  否则返回False</returns>
        public bool P_Order_UpdateProductMX(string orderid, string od_detailid, string color, string size, int sl, decimal zk)
        {
            // Arguments pass through unchanged, with sl as an int and zk as a decimal; the bool
            // comes from the data layer.
            return new SQLServerDAL.ORDERDETAIL().P_Order_UpdateProductMX(orderid, od_detailid, color, size, sl, zk);
        }
        /// <summary>
        /// 添加订单新商品SQL
        /// </summary>
        /// <param name="orderid">订单ID</param>
        /// <param name="od_cmdcode">商品查询</param>
        /// <param name="color">颜色</param>
        /// <param name="size">尺寸</param>
        /// <param name="sl">数量</param>
        /// <param name="zk">折扣</param>
        /// <returns>添加成功返回True 否则返回False</returns>
        public bool P_Order_InsertProductMX(string orderid, string od_cmdcode, string color, string size, int sl, decimal zk)
        {
            // Same pattern as the update call, keyed by product code instead of detail id.
            return new SQLServerDAL.ORDERDETAIL().P_Order_InsertProductMX(orderid, od_cmdcode, color, size, sl, zk);
        }
        /// <summary>
        /// 删除订单商品SQL
        /// </summary>
        /// <param name="orderid">订单ID</param>
        /// <param name="od_detailid">订单内容编号</param>
        /// <returns>删除成功返回True 否则返回False</returns>
        public bool P_Order_DeleteProductMX(string orderid, string od_detailid)
        {
            // Forwards both keys; nothing here checks that the line exists.
            return new SQLServerDAL.ORDERDETAIL().P_Order_DeleteProductMX(orderid, od_detailid);
        }
        /// <summary>
        /// 获得订单商品明细
        /// </summary>
        /// <param name="orderId">订单编号</param>
        /// <param name="detailId">订单详细编号</param>
        public DataSet GetOrderDetailById(string orderId, string detailId)
        {
            // The order-edit methods call this with the quote-stripped id to fill notes for
            // removed or moved lines. They read OD_CMDCODE, SPMC, COLOR and SIZE from the first
            // row of the first table.
            return new SQLServerDAL.ORDERDETAIL().GetOrderDetailById(orderId, detailId);
        }
        /// <summary>
        /// 根据订单ID获得订单详细
        /// </summary>
        /// <param name="orderid">订单ID</param>
        /// <returns>订单详细</returns>
        public DataSet GetOrderDetailByOrderId(string orderid)
        {
            // Returns all details of one order from the SQL Server layer as a DataSet.
            return new SQLServerDAL.ORDERDETAIL().GetOrderDetailByOrderId(orderid);
        }
        /// <summary>
        /// 向Datatable中添加row
        /// </summary>
        public DataTable AddDataRowToDataTable(DataTable tbl, string productCode, decimal discount, decimal sprice, string spmc, decimal weight, string isPresent, string presentSource, string promotionId, string promotionMode)
        {
            // Builds an in-memory line for a product with quantity 1. tbl must already have every
            // column named below, including PromotionOffAmt and PromotionIsUseCustomerDiscount, or
            // the DataRow indexer throws.
            DataRow dr = tbl.NewRow();
            dr["od_id"] = "";
            // The detail id is the row count before adding plus one, as a string: a table with 3
            // rows gets "4". It follows the count, not the highest existing id.
            dr["od_detailid"] = Convert.ToString(tbl.Rows.Count + 1);
            dr["od_colorcode"] = "";
            dr["od_sizecode"] = "";
            dr["od_cmdcode"] = productCode;
            // Quantity is fixed at 1, so the line amounts equal the unit prices.
            dr["od_qty"] = 1;
            dr["od_disc"] = discount;
            dr["od_sprice"] = sprice;
            // The actual price is list price × discount; e.g. sprice 200 and discount 0.8 give 160
            // for od_aprice and od_aamt, while od_samt stays 200.
            dr["od_aprice"] = sprice * discount;
            dr["od_samt"] = sprice;
            dr["od_aamt"] = sprice * discount;
            dr["spmc"] = spmc;
            dr["od_weight"] = weight;
            // presentSource goes to OD_FIELD1 and isPresent to OD_FIELD2; promotionMode goes to
            // OD_OFFERNO and promotionId to OD_OFFERID.
            dr["OD_FIELD1"] = presentSource;
            dr["OD_FIELD2"] = isPresent;
            dr["OD_OFFERNO"] = promotionMode;
            dr["OD_OFFERID"] = promotionId;
            dr["PromotionOffAmt"] = 0.00M;			//初始促销优惠额为0.00
            dr["PromotionIsUseCustomerDiscount"] = 1;  //可以使用会员折扣
            // Adding mutates the caller's table; the returned value is that same object.
            tbl.Rows.Add(dr);
            return tbl;
        }
        /// <summary>
        /// 向Datatable中删除row
        /// </summary>
        public DataTable SubDataRowFromDataTable(DataTable tbl, int rowIndex)
        {
            // Removes by position, and later rows shift down one index. An index outside 0 to
            // Count−1 makes RemoveAt throw. The caller's table is changed and returned.
            tbl.Rows.RemoveAt(rowIndex);
            return tbl;
        }
        /// <summary>
        /// 获取订单商品数量与重量
        /// </summary>
        public DataSet GetQtyAndWeightByOrderIdAndDetailId(string orderId, string detailId)
        {
            // The split-mode code calls this with the unquoted id to read od_qty and od_weight of
            // a line before moving it.
            return new SQLServerDAL.ORDERDETAIL().GetQtyAndWeightByOrderIdAndDetailId(orderId, detailId);
        }
        /// <summary>
        /// 获取商品销售统计数据
        /// </summary>
        public DataSet GetProductSalesStatistics(string type, string tableString, string insertString, string selectOrderDocString, string orderDocLeftJoinString, string orderDocGroupByString, string selectReturnDocString, string returnDocLeftJoinString, string returnDocGroupByString, string orderDocWhere, string returnDocWhere)
        {
            // All eleven strings go to the data layer unchanged; how they combine into a query is
            // decided there.
            return new SQLServerDAL.ORDERDETAIL().GetProductSalesStatistics(type, tableString, insertString, selectOrderDocString, orderDocLeftJoinString, orderDocGroupByString, selectReturnDocString, returnDocLeftJoinString, returnDocGroupByString, orderDocWhere, returnDocWhere);
        }
        /// <summary>
        /// 修改订单，提交事务(含运单号)
        /// </summary>
        public bool UpdateOrderDetailAndOrderMain(bool isCreateNewOrder, string orderId, string deletedOrderDetailsId, List<Model.ORDERDETAIL> newOrderDetails, List<Model.ORDERDETAIL> toUpdateOrderDetails, string userCode, string ckdm, string kwdm, string tranerCode, string tranerBillCode)
        {
            //组合sql语句
            tranerBillCode = SqlText(tranerBillCode);
            // Same flow as the overload without a bill code. tranerBillCode has already passed
            // through SqlText. It is written to ORDER_TRANBILLCODE of the split-order copy and of
            // both header updates in split mode. It is also written to the single header update in
            // every in-place and fallback branch. The id list is normalised as before.
            if (!string.IsNullOrEmpty(deletedOrderDetailsId))
                deletedOrderDetailsId = SqlQuotedIdList(deletedOrderDetailsId);
            // True selects split mode, as in the other overload.
            if (isCreateNewOrder)
            {
                #region 新建订单
                // Entered for any deletedOrderDetailsId other than the empty string;
                // newOrderDetails must be non-null because its Count is read.
                if (deletedOrderDetailsId != "" && newOrderDetails.Count >= 0)
                {
                    // Statements are collected here and separated by '|'.
                    StringBuilder builder = new StringBuilder();
                    //取原订单
                    Model.ORDERDOC orderInformation = new BLL.ORDERDOC().GetModel(orderId);

                    //获取修改人名称(考虑到离职人员无权限登入，状态仍在线，所以用USERCODE取)
                    string userName = new BLL.USERS().GetModel(userCode).USERS_NAME;

                    // oldWeight prices the original order and newWeight prices the split order, as
                    // in the other overload.
                    decimal oldWeight = 0.00M;
                    decimal newWeight = 0.00M;
                    #region 循环修改商品
                    // Kept lines are updated and logged; lines with a non-positive quantity are
                    // deleted.
                    foreach (Model.ORDERDETAIL orderDetail in toUpdateOrderDetails)
                    {
                        if (orderDetail.OD_QTY > 0)
                        {
                            builder.Append(" update ORDERDETAIL set OD_QTY=");
                            builder.Append(orderDetail.OD_QTY);
                            builder.Append(", OD_AAMT=");
                            builder.Append(orderDetail.OD_AAMT);
                            builder.Append(", OD_SAMT=");
                            builder.Append(orderDetail.OD_SAMT);
                            builder.Append(", OD_NOTE='");
                            // Free-text notes go through SqlText so quotes and pipes cannot break
                            // the batch.
                            builder.Append(SqlText(orderDetail.OD_NOTE));
                            builder.Append("', OD_ITG=");
                            builder.Append(orderDetail.OD_ITG);
                            builder.Append(", OD_WEIGHT=");
                            builder.Append(orderDetail.OD_WEIGHT);
                            builder.Append(" where OD_ID='");
                            builder.Append(orderId);
                            // Matched on orderId plus OD_DETAILID.
                            builder.Append("' and OD_DETAILID='");
                            builder.Append(orderDetail.OD_DETAILID);
                            builder.Append("'|");
                            // A note is written only when the original header exists.
                            if (orderInformation != null)
                            {
                                builder.Append(" insert into OrderNote(ON_BILLNO,ON_USERCODE,ON_TIME,ON_NOTETYPE,ON_NOTE) values('");
                                builder.Append(orderInformation.ORDER_ID);
                                builder.Append("','");
                                builder.Append(userCode);
                                builder.Append("','");
                                // ON_TIME uses the current time in the current culture's default
                                // format.
                                builder.Append(DateTime.Now);
                                builder.Append("','");
                                builder.Append(orderInformation.ORDER_STATETYPECODE);
                                builder.Append("','修改人:");
                                builder.Append(userName);
                                builder.Append(" 修改时间:");
                                builder.Append(DateTime.Now);
                                builder.Append(" 商品代码:");
                                builder.Append(orderDetail.OD_CMDCODE);
                                builder.Append(" 商品名称:");
                                // Name lookups run during building, before submission.
                                builder.Append(new BLL.SHANGPIN().GetModel(orderDetail.OD_CMDCODE).SPMC);
                                builder.Append(" 商品颜色:");
                                builder.Append(new BLL.GUIGE1().GetMC(orderDetail.OD_COLORCODE));
                                builder.Append(" 商品尺码:");
                                builder.Append(new BLL.GUIGE2().GetMC(orderDetail.OD_SIZECODE));
                                builder.Append(" 修改后数量:");
                                builder.Append(orderDetail.OD_QTY);
                                builder.Append("')|");
                            }

                            // Only positive-quantity kept lines add weight.
                            oldWeight += orderDetail.OD_WEIGHT * orderDetail.OD_QTY;
                        }
                        else
                        {
                            // Non-positive quantity deletes the row without a note.
                            builder.Append(" delete from ORDERDETAIL where OD_ID='");
                            builder.Append(orderId);
                            builder.Append("' and OD_DETAILID='");
                            builder.Append(orderDetail.OD_DETAILID);
                            builder.Append("'|");
                        }
                    }
                    #endregion

                    // Without the header, only the line statements above are submitted.
                    if (orderInformation != null)
                    {
                        #region 复制新订单并提交事务
                        string newOrderId = new SQLServerDAL.ORDERDOC().GetNewOrderID();
                        Common.ADDLSH("400101");
                        string newOrderId2 = new SQLServerDAL.ORDERDOC().GetNewOrderID();
                        Common.ADDLSH("400101");
                        // An empty or null id skips all split-order statements.
                        if (newOrderId2 != null && newOrderId2 != "")
                        {
                            builder.Append(" insert into ORDERDOC([ORDER_ID],[ORDER_AID],[ORDER_CUSTOMERCODE],[ORDER_OFCODE],[ORDER_DTCODE],[ORDER_TRANERCODE],");
                            builder.Append("[ORDER_TRANCOST],[ORDER_COSTNATURE],[ORDER_GETER],[ORDER_GETERPHONE1],[ORDER_GETERPHONE2],[ORDER_GETADDRESS],");
                            builder.Append("[ORDER_GETPOSTCODE],[ORDER_CREATER],[ORDER_CREATEDATE],[ORDER_STATETYPECODE],[ORDER_FIELD1],[ORDER_FIELD2],");
                            // The column list ends with ORDER_TRANBILLCODE, which is the only
                            // difference from the other overload's header copy.
                            builder.Append("[ORDER_ITGBUY],[ORDER_ITG],[ORDER_NINV],[ORDER_INVTITLE],[ORDER_OFFERTYPE],[ORDER_OFFERID],[ORDER_NOTE],[ORDER_APAY],[order_Province],[order_city],[order_area],[ORDER_TRANBILLCODE])VALUES('");
                            builder.Append(newOrderId2);
                            builder.Append("','");
                            // ORDER_AID links the split order to orderId.
                            builder.Append(orderId);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_CUSTOMERCODE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_OFCODE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_DTCODE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_TRANERCODE);
                            builder.Append("',");
                            // Copied shipping cost, later replaced by actualTran2.
                            builder.Append(orderInformation.ORDER_TRANCOST);
                            builder.Append(",'");
                            builder.Append(orderInformation.ORDER_COSTNATURE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_GETER);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_GETERPHONE1);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_GETERPHONE2);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_GETADDRESS);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_GETPOSTCODE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_CREATER);
                            builder.Append("','");
                            builder.Append(DateTime.Now);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_STATETYPECODE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_FIELD1);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_FIELD2);
                            builder.Append("',");
                            builder.Append(orderInformation.ORDER_ITGBUY);
                            builder.Append(",");
                            builder.Append(orderInformation.ORDER_ITG);
                            builder.Append(",");
                            builder.Append(orderInformation.ORDER_NINV);
                            builder.Append(",'");
                            builder.Append(orderInformation.ORDER_INVTITLE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_OFFERTYPE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_OFFERID);
                            // Fixed note text for the split order.
                            builder.Append("','差异订单',");
                            builder.Append(orderInformation.ORDER_APAY);
                            builder.Append(",'");
                            builder.Append(orderInformation.ORDER_PROVINCE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_CITY);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_AREA);
                            builder.Append("','");
                            // The SqlText-treated bill code fills the added last column.
                            builder.Append(tranerBillCode);
                            builder.Append("')|");
                            char[] split1 = new char[] { ',' };
                            char[] split2 = new char[] { '\'' };
                            // Quoted items such as "'5'" for direct use after OD_DETAILID=.
                            string[] deleteOrderDetails = deletedOrderDetailsId.TrimEnd(split1).Split(split1);
                            // Each removed id is moved to newOrderId2, adds its stored weight to
                            // newWeight, and gets a quantity-0 note.
                            for (int index = 0; index < deleteOrderDetails.Length; index++)
                            {
                                //将差分出来的订单分离
                                #region 分离差异订单
                                builder.Append("update ORDERDETAIL set OD_ID='" + newOrderId2 + "' where OD_ID='" + orderId + "' and OD_DETAILID=" + deleteOrderDetails[index] + " |");
                                // Reads the quote-stripped id before the batch runs, while the
                                // line is still under orderId.
                                DataSet qtyAndWeight = GetQtyAndWeightByOrderIdAndDetailId(orderId, deleteOrderDetails[index].TrimEnd(split2).TrimStart(split2));
                                if (qtyAndWeight.Tables[0].Rows.Count > 0)
                                {
                                    // Example: stored quantity 4 and weight 0.25 add 1.0 to
                                    // newWeight.
                                    newWeight += System.Convert.ToDecimal(qtyAndWeight.Tables[0].Rows[0]["od_qty"]) * System.Convert.ToDecimal(qtyAndWeight.Tables[0].Rows[0]["od_weight"]);
                                }

                                if (orderInformation != null)
                                {
                                    // Note fields come from the first row; with no row, no note is
                                    // written.
                                    DataSet dt = GetOrderDetailById(orderId, deleteOrderDetails[index].TrimEnd(split2).TrimStart(split2));
                                    if (dt.Tables[0].Rows.Count > 0)
                                    {
                                        builder.Append(" insert into OrderNote(ON_BILLNO,ON_USERCODE,ON_TIME,ON_NOTETYPE,ON_NOTE) values('");
                                        builder.Append(orderInformation.ORDER_ID);
                                        builder.Append("','");
                                        builder.Append(userCode);
                                        builder.Append("','");
                                        builder.Append(DateTime.Now);
                                        builder.Append("','");
                                        builder.Append(orderInformation.ORDER_STATETYPECODE);
                                        builder.Append("','修改人:");
                                        builder.Append(userName);
                                        builder.Append(" 修改时间:");
                                        builder.Append(DateTime.Now);
                                        builder.Append(" 商品代码:");
                                        builder.Append(dt.Tables[0].Rows[0]["OD_CMDCODE"].ToString());
                                        builder.Append(" 商品名称:");
                                        builder.Append(dt.Tables[0].Rows[0]["SPMC"].ToString());
                                        builder.Append(" 商品颜色:");
                                        builder.Append(dt.Tables[0].Rows[0]["COLOR"].ToString());
                                        builder.Append(" 商品尺码:");
                                        builder.Append(dt.Tables[0].Rows[0]["SIZE"].ToString());
                                        builder.Append(" 修改后数量:");
                                        // Quantity 0 records that the line left the original
                                        // order.
                                        builder.Append(0);
                                        builder.Append("')|");
                                    }
                                }
                                #endregion
                            }
                            // New lines are inserted under newOrderId2 with their own detail ids.
                            foreach (Model.ORDERDETAIL orderDetail in newOrderDetails)
                            {
                                builder.Append("INSERT INTO ORDERDETAIL([OD_ID],[OD_DETAILID],[OD_CMDCODE],[OD_COLORCODE],[OD_SIZECODE],");
                                builder.Append("[OD_QTY],[OD_SENDQTY],[OD_SPRICE],[OD_DISC],[OD_APRICE],[OD_SAMT],[OD_AAMT],[OD_NOTE],[OD_FIELD1],");
                                builder.Append("[OD_FIELD2],[OD_SPPRICE],[OD_GIFT],[OD_ITGBUY],[OD_ITGPRICE],[OD_ITG],[OD_ADDITG],[OD_WEIGHT],");
                                builder.Append("[OD_OFFER],[OD_OFFERTYPE],[OD_OFFERID],[OD_OFFERNO])VALUES('");
                                builder.Append(newOrderId2);
                                builder.Append("','");
                                builder.Append(orderDetail.OD_DETAILID);
                                builder.Append("','");
                                builder.Append(orderDetail.OD_CMDCODE);
                                builder.Append("','");
                                builder.Append(orderDetail.OD_COLORCODE);
                                builder.Append("','");
                                builder.Append(orderDetail.OD_SIZECODE);
                                builder.Append("',");
                                builder.Append(orderDetail.OD_QTY);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_SENDQTY);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_SPRICE);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_DISC);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_APRICE);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_SAMT);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_AAMT);
                                builder.Append(",");
                                // OD_NOTE is set to NULL for inserted lines.
                                builder.Append("null,'");
                                builder.Append(orderDetail.OD_FIELD1);
                                builder.Append("','");
                                builder.Append(orderDetail.OD_FIELD2);
                                builder.Append("',");
                                builder.Append(orderDetail.OD_SPPRICE);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_GIFT);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_ITGBUY);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_ITGPRICE);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_ITG);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_ADDITG);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_WEIGHT);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_OFFER);
                                builder.Append(",'");
                                builder.Append(orderDetail.OD_OFFERTYPE);
                                builder.Append("','");
                                builder.Append(orderDetail.OD_OFFERID);
                                builder.Append("','");
                                builder.Append(orderDetail.OD_OFFERNO);
                                builder.Append("')| ");

                                // Inserted lines add to newWeight.
                                newWeight += orderDetail.OD_QTY * orderDetail.OD_WEIGHT;
                            }
                            //修改库存
                            decimal AMT = 0.00M;
                            // SL3 rises by each new line's quantity; AMT collects their OD_AAMT.
                            foreach (Model.ORDERDETAIL orderDetail in newOrderDetails)
                            {
                                builder.Append(" update SPKCB set SL3=SL3+" + orderDetail.OD_QTY);
                                builder.Append(" where CKDM='");
                                builder.Append(ckdm);
                                builder.Append("' and KWDM='");
                                builder.Append(kwdm);
                                builder.Append("' and SPDM='");
                                builder.Append(orderDetail.OD_CMDCODE);
                                builder.Append("' and GG1DM='");
                                builder.Append(orderDetail.OD_COLORCODE);
                                builder.Append("' and GG2DM='");
                                builder.Append(orderDetail.OD_SIZECODE);
                                builder.Append("'|");
                                AMT += orderDetail.OD_AAMT;
                            }

                            int index2, index3;
                            // Up to 100 removed lines are read by the quoted IN list, before the
                            // moves execute.
                            List<Model.ORDERDETAIL> listDeleteOrderDetail = new BLL.ORDERDETAIL().GetList(100, 1, " OD_DETAILID ", false, " and OD_ID='" + orderId + "' and OD_DETAILID in(" + deletedOrderDetailsId.TrimEnd(split1) + ")", out index2, out index3);
                            if (listDeleteOrderDetail != null && listDeleteOrderDetail.Count > 0)
                            {
                                foreach (Model.ORDERDETAIL orderDetail in listDeleteOrderDetail)
                                {
                                    // Moved lines also raise SL3 and add to AMT in split mode.
                                    builder.Append(" update SPKCB set SL3=SL3+" + orderDetail.OD_QTY);
                                    builder.Append(" where CKDM='");
                                    builder.Append(ckdm);
                                    builder.Append("' and KWDM='");
                                    builder.Append(kwdm);
                                    builder.Append("' and SPDM='");
                                    builder.Append(orderDetail.OD_CMDCODE);
                                    builder.Append("' and GG1DM='");
                                    builder.Append(orderDetail.OD_COLORCODE);
                                    builder.Append("' and GG2DM='");
                                    builder.Append(orderDetail.OD_SIZECODE);
                                    builder.Append("'|");
                                    AMT += orderDetail.OD_AAMT;
                                }
                            }

                            // Member-total SQL only for ORDER_DTCODE "003"; it is appended with no
                            // separator added.
                            if (orderInformation != null)
                                if (orderInformation.ORDER_DTCODE == "003")
                                {
                                    #region 更新会员消费金额
                                    builder.Append(new BLL.V_VIPSET().BuildUpdateVipSetSqlString(AMT, 0, 0, orderInformation.ORDER_CUSTOMERCODE));
                                    #endregion
                                }

                            // Shipping costs come from oldWeight and newWeight respectively.
                            decimal actualTran1 = new BLL.TRANERCOST().GetTranCost(orderInformation.ORDER_TRANERCODE, orderInformation.ORDER_CITY, oldWeight);
                            decimal actualTran2 = new BLL.TRANERCOST().GetTranCost(orderInformation.ORDER_TRANERCODE, orderInformation.ORDER_CITY, newWeight);

                            // Original header totals, plus tranerCode and the bill code.
                            builder.Append("update orderdoc set ORDER_TRANCOST=" + actualTran1 + ",ORDER_QTY=(SELECT isnull(SUM(OD_QTY),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_AMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_TAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "')+" + actualTran1 + ",ORDER_AAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "')-ORDER_OFFERAMT+" + actualTran1 + ",ORDER_ITG=(SELECT isnull(SUM(OD_ITG),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_WEIGHT=(SELECT isnull(SUM(OD_QTY*OD_WEIGHT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_TRANERCODE='" + tranerCode + "',ORDER_TRANBILLCODE='" + tranerBillCode + "' where order_ID='" + orderId + "'|");
                            // Split order totals with actualTran2; it receives the bill code but
                            // keeps the copied carrier code.
                            builder.Append("update orderdoc set ORDER_TRANCOST=" + actualTran2 + ",ORDER_QTY=(SELECT isnull(SUM(OD_QTY),0) FROM orderDETAIL WHERE OD_ID='" + newOrderId2 + "'),ORDER_AMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + newOrderId2 + "'),ORDER_TAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + newOrderId2 + "')+" + actualTran2 + ",ORDER_AAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + newOrderId2 + "')-ORDER_OFFERAMT+" + actualTran2 + ",ORDER_ITG=(SELECT isnull(SUM(OD_ITG),0) FROM orderDETAIL WHERE OD_ID='" + newOrderId2 + "'),ORDER_WEIGHT=(SELECT isnull(SUM(OD_QTY*OD_WEIGHT),0) FROM orderDETAIL WHERE OD_ID='" + newOrderId2 + "'),ORDER_TRANBILLCODE='" + tranerBillCode + "' where order_ID='" + newOrderId2 + "'|");
                        }
                        #endregion
                    }

                    // Trailing '|' is removed, then the text is split into statements.
                    string[] sql = builder.ToString().TrimEnd('|').Split('|');
                    // Returns the data layer's flag for the whole array.
                    return new SQLServerDAL.ORDERDETAIL().UpdateOrderDetailAndOrderMain(sql);
                }
                else if (deletedOrderDetailsId == "" && newOrderDetails.Count > 0)
                {
                    // Split mode with no removed ids and at least one new line: new lines alone
                    // form the split order.
                    StringBuilder builder = new StringBuilder();
                    //取原订单
                    Model.ORDERDOC orderInformation = new BLL.ORDERDOC().GetModel(orderId);

                    //获取修改人名称(考虑到离职人员无权限登入，状态仍在线，所以用USERCODE取)
                    string userName = new BLL.USERS().GetModel(userCode).USERS_NAME;
                    #region 修改订单
                    // newWeight here comes from new lines only.
                    decimal oldWeight = 0.00M;
                    decimal newWeight = 0.00M;
                    // Same kept-line handling as the first split branch.
                    foreach (Model.ORDERDETAIL orderDetail in toUpdateOrderDetails)
                    {
                        if (orderDetail.OD_QTY > 0)
                        {
                            builder.Append(" update ORDERDETAIL set OD_QTY=");
                            builder.Append(orderDetail.OD_QTY);
                            builder.Append(", OD_AAMT=");
                            builder.Append(orderDetail.OD_AAMT);
                            builder.Append(", OD_SAMT=");
                            builder.Append(orderDetail.OD_SAMT);
                            builder.Append(", OD_NOTE='");
                            builder.Append(SqlText(orderDetail.OD_NOTE));
                            builder.Append("', OD_ITG=");
                            builder.Append(orderDetail.OD_ITG);
                            builder.Append(", OD_WEIGHT=");
                            builder.Append(orderDetail.OD_WEIGHT);
                            builder.Append(" where OD_ID='");
                            builder.Append(orderId);
                            builder.Append("' and OD_DETAILID='");
                            builder.Append(orderDetail.OD_DETAILID);
                            builder.Append("'|");
                            // Note written only with a header present.
                            if (orderInformation != null)
                            {
                                builder.Append(" insert into OrderNote(ON_BILLNO,ON_USERCODE,ON_TIME,ON_NOTETYPE,ON_NOTE) values('");
                                builder.Append(orderInformation.ORDER_ID);
                                builder.Append("','");
                                builder.Append(userCode);
                                builder.Append("','");
                                builder.Append(DateTime.Now);
                                builder.Append("','");
                                builder.Append(orderInformation.ORDER_STATETYPECODE);
                                builder.Append("','修改人:");
                                builder.Append(userName);
                                builder.Append(" 修改时间:");
                                builder.Append(DateTime.Now);
                                builder.Append(" 商品代码:");
                                builder.Append(orderDetail.OD_CMDCODE);
                                builder.Append(" 商品名称:");
                                builder.Append(new BLL.SHANGPIN().GetModel(orderDetail.OD_CMDCODE).SPMC);
                                builder.Append(" 商品颜色:");
                                builder.Append(new BLL.GUIGE1().GetMC(orderDetail.OD_COLORCODE));
                                builder.Append(" 商品尺码:");
                                builder.Append(new BLL.GUIGE2().GetMC(orderDetail.OD_SIZECODE));
                                builder.Append(" 修改后数量:");
                                builder.Append(orderDetail.OD_QTY);
                                builder.Append("')|");
                            }

                            // Kept weight for actualTran1.
                            oldWeight += orderDetail.OD_WEIGHT * orderDetail.OD_QTY;
                        }
                        else
                        {
                            // Non-positive quantity removes the line.
                            builder.Append(" delete from ORDERDETAIL where OD_ID='");
                            builder.Append(orderId);
                            builder.Append("' and OD_DETAILID='");
                            builder.Append(orderDetail.OD_DETAILID);
                            builder.Append("'|");
                        }
                    }
                    #endregion

                    // The header is required for everything that follows.
                    if (orderInformation != null)
                    {
                        #region 复制新订单并提交事务
                        string newOrderId = new SQLServerDAL.ORDERDOC().GetNewOrderID();
                        Common.ADDLSH("400101");
                        string newOrderId2 = new SQLServerDAL.ORDERDOC().GetNewOrderID();
                        Common.ADDLSH("400101");
                        // Split-order work only with a usable id.
                        if (newOrderId2 != null && newOrderId2 != "")
                        {
                            builder.Append(" insert into ORDERDOC([ORDER_ID],[ORDER_AID],[ORDER_CUSTOMERCODE],[ORDER_OFCODE],[ORDER_DTCODE],[ORDER_TRANERCODE],");
                            builder.Append("[ORDER_TRANCOST],[ORDER_COSTNATURE],[ORDER_GETER],[ORDER_GETERPHONE1],[ORDER_GETERPHONE2],[ORDER_GETADDRESS],");
                            builder.Append("[ORDER_GETPOSTCODE],[ORDER_CREATER],[ORDER_CREATEDATE],[ORDER_STATETYPECODE],[ORDER_FIELD1],[ORDER_FIELD2],");
                            // Header copy including ORDER_TRANBILLCODE.
                            builder.Append("[ORDER_ITGBUY],[ORDER_ITG],[ORDER_NINV],[ORDER_INVTITLE],[ORDER_OFFERTYPE],[ORDER_OFFERID],[ORDER_NOTE],[ORDER_APAY],[order_Province],[order_city],[order_area],[ORDER_TRANBILLCODE])VALUES('");
                            builder.Append(newOrderId2);
                            builder.Append("','");
                            builder.Append(orderId);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_CUSTOMERCODE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_OFCODE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_DTCODE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_TRANERCODE);
                            builder.Append("',");
                            builder.Append(orderInformation.ORDER_TRANCOST);
                            builder.Append(",'");
                            builder.Append(orderInformation.ORDER_COSTNATURE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_GETER);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_GETERPHONE1);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_GETERPHONE2);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_GETADDRESS);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_GETPOSTCODE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_CREATER);
                            builder.Append("','");
                            builder.Append(DateTime.Now);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_STATETYPECODE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_FIELD1);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_FIELD2);
                            builder.Append("',");
                            builder.Append(orderInformation.ORDER_ITGBUY);
                            builder.Append(",");
                            builder.Append(orderInformation.ORDER_ITG);
                            builder.Append(",");
                            builder.Append(orderInformation.ORDER_NINV);
                            builder.Append(",'");
                            builder.Append(orderInformation.ORDER_INVTITLE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_OFFERTYPE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_OFFERID);
                            builder.Append("','差异订单',");
                            builder.Append(orderInformation.ORDER_APAY);
                            builder.Append(",'");
                            builder.Append(orderInformation.ORDER_PROVINCE);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_CITY);
                            builder.Append("','");
                            builder.Append(orderInformation.ORDER_AREA);
                            builder.Append("','");
                            // The bill code is placed last, matching the column list.
                            builder.Append(tranerBillCode);
                            builder.Append("')|");
                            // New lines are inserted under newOrderId2 and add OD_QTY × OD_WEIGHT
                            // to newWeight.
                            foreach (Model.ORDERDETAIL orderDetail in newOrderDetails)
                            {
                                builder.Append("INSERT INTO ORDERDETAIL([OD_ID],[OD_DETAILID],[OD_CMDCODE],[OD_COLORCODE],[OD_SIZECODE],");
                                builder.Append("[OD_QTY],[OD_SENDQTY],[OD_SPRICE],[OD_DISC],[OD_APRICE],[OD_SAMT],[OD_AAMT],[OD_NOTE],[OD_FIELD1],");
                                builder.Append("[OD_FIELD2],[OD_SPPRICE],[OD_GIFT],[OD_ITGBUY],[OD_ITGPRICE],[OD_ITG],[OD_ADDITG],[OD_WEIGHT],");
                                builder.Append("[OD_OFFER],[OD_OFFERTYPE],[OD_OFFERID],[OD_OFFERNO])VALUES('");
                                builder.Append(newOrderId2);
                                builder.Append("','");
                                builder.Append(orderDetail.OD_DETAILID);
                                builder.Append("','");
                                builder.Append(orderDetail.OD_CMDCODE);
                                builder.Append("','");
                                builder.Append(orderDetail.OD_COLORCODE);
                                builder.Append("','");
                                builder.Append(orderDetail.OD_SIZECODE);
                                builder.Append("',");
                                builder.Append(orderDetail.OD_QTY);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_SENDQTY);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_SPRICE);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_DISC);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_APRICE);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_SAMT);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_AAMT);
                                builder.Append(",");
                                builder.Append("null,'");
                                builder.Append(orderDetail.OD_FIELD1);
                                builder.Append("','");
                                builder.Append(orderDetail.OD_FIELD2);
                                builder.Append("',");
                                builder.Append(orderDetail.OD_SPPRICE);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_GIFT);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_ITGBUY);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_ITGPRICE);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_ITG);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_ADDITG);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_WEIGHT);
                                builder.Append(",");
                                builder.Append(orderDetail.OD_OFFER);
                                builder.Append(",'");
                                builder.Append(orderDetail.OD_OFFERTYPE);
                                builder.Append("','");
                                builder.Append(orderDetail.OD_OFFERID);
                                builder.Append("','");
                                builder.Append(orderDetail.OD_OFFERNO);
                                builder.Append("')| ");

                                // The sole source of newWeight in this branch.
                                newWeight += orderDetail.OD_QTY * orderDetail.OD_WEIGHT;
                            }
                            //修改库存
                            decimal AMT = 0.00M;
                            // Stock and AMT come from new lines only.
                            foreach (Model.ORDERDETAIL orderDetail in newOrderDetails)
                            {
                                builder.Append(" update SPKCB set SL3=SL3+" + orderDetail.OD_QTY);
                                builder.Append(" where CKDM='");
                                builder.Append(ckdm);
                                builder.Append("' and KWDM='");
                                builder.Append(kwdm);
                                builder.Append("' and SPDM='");
                                builder.Append(orderDetail.OD_CMDCODE);
                                builder.Append("' and GG1DM='");
                                builder.Append(orderDetail.OD_COLORCODE);
                                builder.Append("' and GG2DM='");
                                builder.Append(orderDetail.OD_SIZECODE);
                                builder.Append("'|");
                                AMT += orderDetail.OD_AAMT;
                            }

                            // Member total for "003" orders.
                            if (orderInformation != null)
                                if (orderInformation.ORDER_DTCODE == "003")
                                {
                                    #region 更新会员消费金额

                                    builder.Append(new BLL.V_VIPSET().BuildUpdateVipSetSqlString(AMT, 0, 0, orderInformation.ORDER_CUSTOMERCODE));		//消费金金额修改完毕
                                    #endregion
                                }

                            // Costs are looked up by carrier code, city and weight.
                            decimal actualTran1 = new BLL.TRANERCOST().GetTranCost(orderInformation.ORDER_TRANERCODE, orderInformation.ORDER_CITY, oldWeight);
                            decimal actualTran2 = new BLL.TRANERCOST().GetTranCost(orderInformation.ORDER_TRANERCODE, orderInformation.ORDER_CITY, newWeight);

                            // Original header totals, carrier code and bill code, appended after
                            // all line statements.
                            builder.Append("update orderdoc set ORDER_TRANCOST=" + actualTran1 + ",ORDER_QTY=(SELECT isnull(SUM(OD_QTY),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_AMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_TAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "')+" + actualTran1 + ",ORDER_AAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "')-ORDER_OFFERAMT+" + actualTran1 + ",ORDER_ITG=(SELECT isnull(SUM(OD_ITG),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_WEIGHT=(SELECT isnull(SUM(OD_QTY*OD_WEIGHT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_TRANERCODE='" + tranerCode + "',ORDER_TRANBILLCODE='" + tranerBillCode + "' where order_ID='" + orderId + "'|");
                            // Split order totals and bill code.
                            builder.Append("update orderdoc set ORDER_TRANCOST=" + actualTran2 + ",ORDER_QTY=(SELECT isnull(SUM(OD_QTY),0) FROM orderDETAIL WHERE OD_ID='" + newOrderId2 + "'),ORDER_AMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + newOrderId2 + "'),ORDER_TAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + newOrderId2 + "')+" + actualTran2 + ",ORDER_AAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + newOrderId2 + "')-ORDER_OFFERAMT+" + actualTran2 + ",ORDER_ITG=(SELECT isnull(SUM(OD_ITG),0) FROM orderDETAIL WHERE OD_ID='" + newOrderId2 + "'),ORDER_WEIGHT=(SELECT isnull(SUM(OD_QTY*OD_WEIGHT),0) FROM orderDETAIL WHERE OD_ID='" + newOrderId2 + "'),ORDER_TRANBILLCODE='" + tranerBillCode + "' where order_ID='" + newOrderId2 + "'|");
                        }
                        #endregion
                    }

                    // Split into the statement array.
                    string[] sql = builder.ToString().TrimEnd('|').Split('|');
                    return new SQLServerDAL.ORDERDETAIL().UpdateOrderDetailAndOrderMain(sql);
                }
                else
                {
                    // Split-mode fallback: totals are rebuilt with the stored shipping cost, and
                    // tranerCode and the bill code are stored.
                    StringBuilder builder = new StringBuilder();
                    // Totals come from the current lines, with ORDER_TRANCOST kept as stored.
                    builder.Append("update orderdoc set ORDER_QTY=(SELECT isnull(SUM(OD_QTY),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_AMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_TAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "')+ORDER_TRANCOST,ORDER_AAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "')-ORDER_OFFERAMT+ORDER_TRANCOST,");
                    // ORDER_TRANBILLCODE is set here too, unlike the fallback in the other
                    // overload.
                    builder.Append("ORDER_ITG=(SELECT isnull(SUM(OD_ITG),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_WEIGHT=(SELECT isnull(SUM(OD_QTY*OD_WEIGHT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_TRANERCODE='" + tranerCode + "',ORDER_TRANBILLCODE='" + tranerBillCode + "' where order_ID='" + orderId + "'|");
                    // Only notes of listed lines change.
                    foreach (Model.ORDERDETAIL orderDetail in toUpdateOrderDetails)
                    {
                        builder.Append(" update ORDERDETAIL set OD_NOTE='");
                        builder.Append(SqlText(orderDetail.OD_NOTE));
                        builder.Append("' where OD_ID='");
                        builder.Append(orderId);
                        builder.Append("' and OD_DETAILID='");
                        builder.Append(orderDetail.OD_DETAILID);
                        builder.Append("'|");
                    }
                    // Header update first, then note updates.
                    string[] sql = builder.ToString().TrimEnd('|').Split('|');
                    return new SQLServerDAL.ORDERDETAIL().UpdateOrderDetailAndOrderMain(sql);
                }
                #endregion
            }
            else
            {
                #region 修改订单
                // In-place mode with removed ids: they are deleted, not moved.
                if (deletedOrderDetailsId != "" && newOrderDetails.Count >= 0)
                {
                    // Builder for the in-place batch.
                    StringBuilder builder = new StringBuilder();
                    //取原订单
                    Model.ORDERDOC orderInformation = new BLL.ORDERDOC().GetModel(orderId);

                    //获取修改人名称(考虑到离职人员无权限登入，状态仍在线，所以用USERCODE取)
                    string userName = new BLL.USERS().GetModel(userCode).USERS_NAME;

                    // Single weight sum for the single order.
                    decimal oldWeight = 0.00M;
                    // Kept lines are updated and logged; non-positive quantities are deleted.
                    foreach (Model.ORDERDETAIL orderDetail in toUpdateOrderDetails)
                    {
                        if (orderDetail.OD_QTY > 0)
                        {
                            builder.Append(" update ORDERDETAIL set OD_QTY=");
                            builder.Append(orderDetail.OD_QTY);
                            builder.Append(", OD_AAMT=");
                            builder.Append(orderDetail.OD_AAMT);
                            builder.Append(", OD_SAMT=");
                            builder.Append(orderDetail.OD_SAMT);
                            builder.Append(", OD_NOTE='");
                            builder.Append(SqlText(orderDetail.OD_NOTE));
                            builder.Append("', OD_ITG=");
                            builder.Append(orderDetail.OD_ITG);
                            builder.Append(", OD_WEIGHT=");
                            builder.Append(orderDetail.OD_WEIGHT);
                            builder.Append(" where OD_ID='");
                            builder.Append(orderId);
                            builder.Append("' and OD_DETAILID='");
                            builder.Append(orderDetail.OD_DETAILID);
                            builder.Append("'|");
                            // Note only when the header exists.
                            if (orderInformation != null)
                            {
                                builder.Append(" insert into OrderNote(ON_BILLNO,ON_USERCODE,ON_TIME,ON_NOTETYPE,ON_NOTE) values('");
                                builder.Append(orderInformation.ORDER_ID);
                                builder.Append("','");
                                builder.Append(userCode);
                                builder.Append("','");
                                builder.Append(DateTime.Now);
                                builder.Append("','");
                                builder.Append(orderInformation.ORDER_STATETYPECODE);
                                builder.Append("','修改人:");
                                builder.Append(userName);
                                builder.Append(" 修改时间:");
                                builder.Append(DateTime.Now);
                                builder.Append(" 商品代码:");
                                builder.Append(orderDetail.OD_CMDCODE);
                                builder.Append(" 商品名称:");
                                builder.Append(new BLL.SHANGPIN().GetModel(orderDetail.OD_CMDCODE).SPMC);
                                builder.Append(" 商品颜色:");
                                builder.Append(new BLL.GUIGE1().GetMC(orderDetail.OD_COLORCODE));
                                builder.Append(" 商品尺码:");
                                builder.Append(new BLL.GUIGE2().GetMC(orderDetail.OD_SIZECODE));
                                builder.Append(" 修改后数量:");
                                builder.Append(orderDetail.OD_QTY);
                                builder.Append("')|");
                            }

                            // Kept-line weight.
                            oldWeight += orderDetail.OD_WEIGHT * orderDetail.OD_QTY;
                        }
                        else
                        {
                            // Deletion by quantity, with no stock change.
                            builder.Append(" delete from ORDERDETAIL where OD_ID='");
                            builder.Append(orderId);
                            builder.Append("' and OD_DETAILID='");
                            builder.Append(orderDetail.OD_DETAILID);
                            builder.Append("'|");
                        }
                    }

                    // Removed ids, stock, member total and header update all need the header.
                    if (orderInformation != null)
                    {
                        char[] split1 = new char[] { ',' };
                        char[] split2 = new char[] { '\'' };
                        // Quoted items for the DELETE statements.
                        string[] deleteOrderDetails = deletedOrderDetailsId.TrimEnd(split1).Split(split1);
                        for (int index = 0; index < deleteOrderDetails.Length; index++)
                        {
                            // Deletes each removed line from orderId.
                            builder.Append("delete from ORDERDETAIL where OD_ID='" + orderId + "' and OD_DETAILID=" + deleteOrderDetails[index] + " |");

                            if (orderInformation != null)
                            {
                                // Read before the delete executes, so the note can still name the
                                // line.
                                DataSet dt = GetOrderDetailById(orderId, deleteOrderDetails[index].TrimEnd(split2).TrimStart(split2));
                                if (dt.Tables[0].Rows.Count > 0)
                                {
                                    builder.Append(" insert into OrderNote(ON_BILLNO,ON_USERCODE,ON_TIME,ON_NOTETYPE,ON_NOTE) values('");
                                    builder.Append(orderInformation.ORDER_ID);
                                    builder.Append("','");
                                    builder.Append(userCode);
                                    builder.Append("','");
                                    builder.Append(DateTime.Now);
                                    builder.Append("','");
                                    builder.Append(orderInformation.ORDER_STATETYPECODE);
                                    builder.Append("','修改人:");
                                    builder.Append(userName);
                                    builder.Append(" 修改时间:");
                                    builder.Append(DateTime.Now);
                                    builder.Append(" 商品代码:");
                                    builder.Append(dt.Tables[0].Rows[0]["OD_CMDCODE"].ToString());
                                    builder.Append(" 商品名称:");
                                    builder.Append(dt.Tables[0].Rows[0]["SPMC"].ToString());
                                    builder.Append(" 商品颜色:");
                                    builder.Append(dt.Tables[0].Rows[0]["COLOR"].ToString());
                                    builder.Append(" 商品尺码:");
                                    builder.Append(dt.Tables[0].Rows[0]["SIZE"].ToString());
                                    builder.Append(" 修改后数量:");
                                    // Quantity 0 marks the removal.
                                    builder.Append(0);
                                    builder.Append("')|");
                                }
                            }
                        }
                        //修改库存
                        decimal AMT = 0.00M;
                        // New lines raise SL3 and add to AMT.
                        foreach (Model.ORDERDETAIL orderDetail in newOrderDetails)
                        {
                            builder.Append(" update SPKCB set SL3=SL3+" + orderDetail.OD_QTY);
                            builder.Append(" where CKDM='");
                            builder.Append(ckdm);
                            builder.Append("' and KWDM='");
                            builder.Append(kwdm);
                            builder.Append("' and SPDM='");
                            builder.Append(orderDetail.OD_CMDCODE);
                            builder.Append("' and GG1DM='");
                            builder.Append(orderDetail.OD_COLORCODE);
                            builder.Append("' and GG2DM='");
                            builder.Append(orderDetail.OD_SIZECODE);
                            builder.Append("'|");
                            AMT += orderDetail.OD_AAMT;
                        }

                        int index2, index3;
                        // Removed lines are read before the deletes run, up to 100 rows.
                        List<Model.ORDERDETAIL> listDeleteOrderDetail = new BLL.ORDERDETAIL().GetList(100, 1, " OD_DETAILID ", false, " and OD_ID='" + orderId + "' and OD_DETAILID in(" + deletedOrderDetailsId.TrimEnd(split1) + ")", out index2, out index3);
                        if (listDeleteOrderDetail != null && listDeleteOrderDetail.Count > 0)
                        {
                            foreach (Model.ORDERDETAIL orderDetail in listDeleteOrderDetail)
                            {
                                // Removed lines lower SL3 and subtract OD_AAMT from AMT, so AMT is
                                // the net change.
                                builder.Append(" update SPKCB set SL3=SL3-" + orderDetail.OD_QTY);
                                builder.Append(" where CKDM='");
                                builder.Append(ckdm);
                                builder.Append("' and KWDM='");
                                builder.Append(kwdm);
                                builder.Append("' and SPDM='");
                                builder.Append(orderDetail.OD_CMDCODE);
                                builder.Append("' and GG1DM='");
                                builder.Append(orderDetail.OD_COLORCODE);
                                builder.Append("' and GG2DM='");
                                builder.Append(orderDetail.OD_SIZECODE);
                                builder.Append("'|");
                                AMT -= orderDetail.OD_AAMT;
                            }
                        }

                        // Net AMT goes to the member-total builder for "003" orders.
                        if (orderInformation != null)
                            if (orderInformation.ORDER_DTCODE == "003")
                            {
                                #region 更新会员消费金额
                                builder.Append(new BLL.V_VIPSET().BuildUpdateVipSetSqlString(AMT, 0, 0, orderInformation.ORDER_CUSTOMERCODE));
                                #endregion
                            }

                        // One shipping cost from oldWeight.
                        decimal actualTran = new BLL.TRANERCOST().GetTranCost(orderInformation.ORDER_TRANERCODE, orderInformation.ORDER_CITY, oldWeight);

                        // Header totals, tranerCode and bill code, appended after the deletes.
                        builder.Append("update orderdoc set ORDER_TRANCOST=" + actualTran + ",ORDER_QTY=(SELECT isnull(SUM(OD_QTY),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_AMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_TAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "')+" + actualTran + ",ORDER_AAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "')-ORDER_OFFERAMT+" + actualTran + ",ORDER_ITG=(SELECT isnull(SUM(OD_ITG),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_WEIGHT=(SELECT isnull(SUM(OD_QTY*OD_WEIGHT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_TRANERCODE='" + tranerCode + "',ORDER_TRANBILLCODE='" + tranerBillCode + "' where order_ID='" + orderId + "'|");
                    }

                    // Split into the statement array.
                    string[] sql = builder.ToString().TrimEnd('|').Split('|');
                    return new SQLServerDAL.ORDERDETAIL().UpdateOrderDetailAndOrderMain(sql);
                }
                else if (deletedOrderDetailsId == "" && newOrderDetails.Count > 0)
                {
                    // In-place mode with no removed ids and at least one new line.
                    StringBuilder builder = new StringBuilder();
                    //取原订单
                    Model.ORDERDOC orderInformation = new BLL.ORDERDOC().GetModel(orderId);

                    //获取修改人名称(考虑到离职人员无权限登入，状态仍在线，所以用USERCODE取)
                    string userName = new BLL.USERS().GetModel(userCode).USERS_NAME;
                    // oldWeight from kept lines only.
                    decimal oldWeight = 0.00M;
                    // Same kept-line rule as the other branches.
                    foreach (Model.ORDERDETAIL orderDetail in toUpdateOrderDetails)
                    {
                        if (orderDetail.OD_QTY > 0)
                        {
                            builder.Append(" update ORDERDETAIL set OD_QTY=");
                            builder.Append(orderDetail.OD_QTY);
                            builder.Append(", OD_AAMT=");
                            builder.Append(orderDetail.OD_AAMT);
                            builder.Append(", OD_SAMT=");
                            builder.Append(orderDetail.OD_SAMT);
                            builder.Append(", OD_NOTE='");
                            builder.Append(SqlText(orderDetail.OD_NOTE));
                            builder.Append("', OD_ITG=");
                            builder.Append(orderDetail.OD_ITG);
                            builder.Append(", OD_WEIGHT=");
                            builder.Append(orderDetail.OD_WEIGHT);
                            builder.Append(" where OD_ID='");
                            builder.Append(orderId);
                            builder.Append("' and OD_DETAILID='");
                            builder.Append(orderDetail.OD_DETAILID);
                            builder.Append("'|");
                            // Note needs the header.
                            if (orderInformation != null)
                            {
                                builder.Append(" insert into OrderNote(ON_BILLNO,ON_USERCODE,ON_TIME,ON_NOTETYPE,ON_NOTE) values('");
                                builder.Append(orderInformation.ORDER_ID);
                                builder.Append("','");
                                builder.Append(userCode);
                                builder.Append("','");
                                builder.Append(DateTime.Now);
                                builder.Append("','");
                                builder.Append(orderInformation.ORDER_STATETYPECODE);
                                builder.Append("','修改人:");
                                builder.Append(userName);
                                builder.Append(" 修改时间:");
                                builder.Append(DateTime.Now);
                                builder.Append(" 商品代码:");
                                builder.Append(orderDetail.OD_CMDCODE);
                                builder.Append(" 商品名称:");
                                builder.Append(new BLL.SHANGPIN().GetModel(orderDetail.OD_CMDCODE).SPMC);
                                builder.Append(" 商品颜色:");
                                builder.Append(new BLL.GUIGE1().GetMC(orderDetail.OD_COLORCODE));
                                builder.Append(" 商品尺码:");
                                builder.Append(new BLL.GUIGE2().GetMC(orderDetail.OD_SIZECODE));
                                builder.Append(" 修改后数量:");
                                builder.Append(orderDetail.OD_QTY);
                                builder.Append("')|");
                            }

                            // Kept weight for shipping.
                            oldWeight += orderDetail.OD_WEIGHT * orderDetail.OD_QTY;
                        }
                        else
                        {
                            // Non-positive quantity deletes the row.
                            builder.Append(" delete from ORDERDETAIL where OD_ID='");
                            builder.Append(orderId);
                            builder.Append("' and OD_DETAILID='");
                            builder.Append(orderDetail.OD_DETAILID);
                            builder.Append("'|");
                        }
                    }

                    // Stock, member total and header totals need the header.
                    if (orderInformation != null)
                    {
                        //修改库存
                        decimal AMT = 0.00M;
                        // New lines raise SL3 and sum into AMT.
                        foreach (Model.ORDERDETAIL orderDetail in newOrderDetails)
                        {
                            builder.Append(" update SPKCB set SL3=SL3+" + orderDetail.OD_QTY);
                            builder.Append(" where CKDM='");
                            builder.Append(ckdm);
                            builder.Append("' and KWDM='");
                            builder.Append(kwdm);
                            builder.Append("' and SPDM='");
                            builder.Append(orderDetail.OD_CMDCODE);
                            builder.Append("' and GG1DM='");
                            builder.Append(orderDetail.OD_COLORCODE);
                            builder.Append("' and GG2DM='");
                            builder.Append(orderDetail.OD_SIZECODE);
                            builder.Append("'|");
                            AMT += orderDetail.OD_AAMT;
                        }

                        if (orderInformation != null)
                            if (orderInformation.ORDER_DTCODE == "003")
                            {
                                #region 更新会员消费金额
                                // Member total from new-line amounts for "003" orders.
                                builder.Append(new BLL.V_VIPSET().BuildUpdateVipSetSqlString(AMT, 0, 0, orderInformation.ORDER_CUSTOMERCODE));
                                #endregion
                            }

                        // Shipping priced by kept weight.
                        decimal actualTran = new BLL.TRANERCOST().GetTranCost(orderInformation.ORDER_TRANERCODE, orderInformation.ORDER_CITY, oldWeight);

                        // Header recomputed, with tranerCode and the bill code stored.
                        builder.Append("update orderdoc set ORDER_TRANCOST=" + actualTran + ",ORDER_QTY=(SELECT isnull(SUM(OD_QTY),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_AMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_TAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "')+" + actualTran + ",ORDER_AAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "')-ORDER_OFFERAMT+" + actualTran + ",ORDER_ITG=(SELECT isnull(SUM(OD_ITG),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_WEIGHT=(SELECT isnull(SUM(OD_QTY*OD_WEIGHT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_TRANERCODE='" + tranerCode + "',ORDER_TRANBILLCODE='" + tranerBillCode + "' where order_ID='" + orderId + "'|");
                    }

                    // One element per statement.
                    string[] sql = builder.ToString().TrimEnd('|').Split('|');
                    return new SQLServerDAL.ORDERDETAIL().UpdateOrderDetailAndOrderMain(sql);
                }
                else
                {
                    // In-place fallback: empty removed list and no new lines.
                    StringBuilder builder = new StringBuilder();
                    // Totals from the current lines, keeping the stored shipping cost.
                    builder.Append("update orderdoc set ORDER_QTY=(SELECT isnull(SUM(OD_QTY),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_AMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_TAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "')+ORDER_TRANCOST,ORDER_AAMT=(SELECT isnull(SUM(OD_AAMT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "')-ORDER_OFFERAMT+ORDER_TRANCOST,");
                    // tranerCode and the bill code are written along with points and weight.
                    builder.Append("ORDER_ITG=(SELECT isnull(SUM(OD_ITG),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_WEIGHT=(SELECT isnull(SUM(OD_QTY*OD_WEIGHT),0) FROM orderDETAIL WHERE OD_ID='" + orderId + "'),ORDER_TRANERCODE='" + tranerCode + "',ORDER_TRANBILLCODE='" + tranerBillCode + "' where order_ID='" + orderId + "'|");
                    // Only each listed line's note is rewritten.
                    foreach (Model.ORDERDETAIL orderDetail in toUpdateOrderDetails)
                    {
                        builder.Append(" update ORDERDETAIL set OD_NOTE='");
                        builder.Append(SqlText(orderDetail.OD_NOTE));
                        builder.Append("' where OD_ID='");
                        builder.Append(orderId);
                        builder.Append("' and OD_DETAILID='");
                        builder.Append(orderDetail.OD_DETAILID);
                        builder.Append("'|");
                    }
                    // Header update followed by note updates.
                    string[] sql = builder.ToString().TrimEnd('|').Split('|');
                    // Returns the data layer's flag for the whole array.
                    return new SQLServerDAL.ORDERDETAIL().UpdateOrderDetailAndOrderMain(sql);
                }
                #endregion
            }
        }
        #endregion  成员方法
    }
}
