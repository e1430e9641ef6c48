/*
 * Moves order-detail rows between Model.ORDERDETAIL objects and SQL Server, mostly through stored
 * procedures run on SqlHelper.LocalSqlServer. Each write builds an array of typed SqlParameter
 * objects and fills it by position from the model or the arguments. It then turns the procedure's
 * result into an id, a bool or an int. Typed reads pass the first table of the returned DataSet
 * through GetList(DataSet) and GetModel(DataRow), while the report and POS queries hand the raw
 * DataSet to the caller. The class keeps no state, so each call does its own database work, except
 * the Add overload that runs on a caller's SqlTransaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Model;
using IDAL;
using DBUtility;
namespace SQLServerDAL
    {
    /// <summary>
    /// 数据访问类:ORDERDETAIL
    /// </summary>
    public class ORDERDETAIL : IORDERDETAIL
    {
        /// <summary>
        /// Nothing to set up: every method builds its own parameters, so one instance can serve any
        /// number of calls.
        /// </summary>
        public ORDERDETAIL()
        { }
        #region  BasicMethod

        #region  ExtensionMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.ORDERDETAIL model)
        {
            // Filled through the out argument of RunProcedure and used only to pick the return
            // value below.
            int returnValue;
            // The order of this array matters because the assignments below address each parameter
            // by index. Adding or moving one shifts every later index, and each Value line must
            // follow. Names, types and sizes must also match the declaration of
            // sp_ORDERDETAIL_ADD.
            SqlParameter[] parameters = {
					new SqlParameter("@OD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@OD_DETAILID", SqlDbType.VarChar,20),
					new SqlParameter("@OD_CMDCODE", SqlDbType.VarChar,20),
					new SqlParameter("@OD_COLORCODE", SqlDbType.VarChar,6),
					new SqlParameter("@OD_SIZECODE", SqlDbType.VarChar,6),
					new SqlParameter("@OD_QTY", SqlDbType.Decimal),
					new SqlParameter("@OD_SENDQTY", SqlDbType.Decimal),
					new SqlParameter("@OD_SPRICE", SqlDbType.Decimal),
					new SqlParameter("@OD_DISC", SqlDbType.Decimal),
					new SqlParameter("@OD_APRICE", SqlDbType.Decimal),
					new SqlParameter("@OD_SAMT", SqlDbType.Decimal),
					new SqlParameter("@OD_AAMT", SqlDbType.Decimal),
					new SqlParameter("@OD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@OD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@OD_FIELD2", SqlDbType.VarChar,20),
					new SqlParameter("@OD_SPPRICE", SqlDbType.Int),
					new SqlParameter("@OD_GIFT", SqlDbType.Int),
					new SqlParameter("@OD_ITGBUY", SqlDbType.Int),
					new SqlParameter("@OD_ITGPRICE", SqlDbType.Decimal),
					new SqlParameter("@OD_ITG", SqlDbType.Decimal),
					new SqlParameter("@OD_ADDITG", SqlDbType.Decimal),
					new SqlParameter("@OD_WEIGHT", SqlDbType.Decimal),
					new SqlParameter("@OD_OFFER", SqlDbType.Int),
					new SqlParameter("@OD_OFFERTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@OD_OFFERID", SqlDbType.VarChar,20),
					new SqlParameter("@OD_OFFERNO", SqlDbType.VarChar,20)};
            // OD_ID is taken from the model and not generated here, so the caller must set it
            // first; on success it is also the value Add returns.
            parameters[0].Value = model.OD_ID;
            parameters[1].Value = model.OD_DETAILID;
            parameters[2].Value = model.OD_CMDCODE;
            parameters[3].Value = model.OD_COLORCODE;
            parameters[4].Value = model.OD_SIZECODE;
            parameters[5].Value = model.OD_QTY;
            parameters[6].Value = model.OD_SENDQTY;
            parameters[7].Value = model.OD_SPRICE;
            parameters[8].Value = model.OD_DISC;
            parameters[9].Value = model.OD_APRICE;
            parameters[10].Value = model.OD_SAMT;
            parameters[11].Value = model.OD_AAMT;
            // Optional text columns get DBNull.Value when null. ADO.NET treats a parameter whose
            // Value is a C# null as not supplied, and a procedure without a default for it rejects
            // the call. The key and code strings above get no such guard.
            if (model.OD_NOTE != null)
                parameters[12].Value = model.OD_NOTE;
            else
                parameters[12].Value = DBNull.Value;
            if (model.OD_FIELD1 != null)
                parameters[13].Value = model.OD_FIELD1;
            else
                parameters[13].Value = DBNull.Value;
            if (model.OD_FIELD2 != null)
                parameters[14].Value = model.OD_FIELD2;
            else
                parameters[14].Value = DBNull.Value;
            // These value-type properties cannot be null, so they are copied directly; a model
            // left at its defaults sends zeros.
            parameters[15].Value = model.OD_SPPRICE;
            parameters[16].Value = model.OD_GIFT;
            parameters[17].Value = model.OD_ITGBUY;
            parameters[18].Value = model.OD_ITGPRICE;
            parameters[19].Value = model.OD_ITG;
            parameters[20].Value = model.OD_ADDITG;
            parameters[21].Value = model.OD_WEIGHT;
            parameters[22].Value = model.OD_OFFER;
            if (model.OD_OFFERTYPE != null)
                parameters[23].Value = model.OD_OFFERTYPE;
            else
                parameters[23].Value = DBNull.Value;
            if (model.OD_OFFERID != null)
                parameters[24].Value = model.OD_OFFERID;
            else
                parameters[24].Value = DBNull.Value;
            if (model.OD_OFFERNO != null)
                parameters[25].Value = model.OD_OFFERNO;
            else
                parameters[25].Value = DBNull.Value;

            // Uses the connection named by SqlHelper.LocalSqlServer, so this overload runs outside
            // any transaction the caller may hold.
            DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_ORDERDETAIL_ADD", parameters, out returnValue);

            // Any positive result maps to the model's OD_ID and anything else to null. For
            // example, a result of 1 returns the id set on the model, while 0 returns null, so
            // callers test for null.
            return (returnValue > 0 ? model.OD_ID : null);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.ORDERDETAIL model, SqlTransaction tran)
        {
            int returnValue;
            // Matches the first Add overload parameter for parameter. A change to either list
            // needs the same change in the other, since both call sp_ORDERDETAIL_ADD.
            SqlParameter[] parameters = {
					new SqlParameter("@OD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@OD_DETAILID", SqlDbType.VarChar,20),
					new SqlParameter("@OD_CMDCODE", SqlDbType.VarChar,20),
					new SqlParameter("@OD_COLORCODE", SqlDbType.VarChar,6),
					new SqlParameter("@OD_SIZECODE", SqlDbType.VarChar,6),
					new SqlParameter("@OD_QTY", SqlDbType.Decimal),
					new SqlParameter("@OD_SENDQTY", SqlDbType.Decimal),
					new SqlParameter("@OD_SPRICE", SqlDbType.Decimal),
					new SqlParameter("@OD_DISC", SqlDbType.Decimal),
					new SqlParameter("@OD_APRICE", SqlDbType.Decimal),
					new SqlParameter("@OD_SAMT", SqlDbType.Decimal),
					new SqlParameter("@OD_AAMT", SqlDbType.Decimal),
					new SqlParameter("@OD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@OD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@OD_FIELD2", SqlDbType.VarChar,20),
					new SqlParameter("@OD_SPPRICE", SqlDbType.Int),
					new SqlParameter("@OD_GIFT", SqlDbType.Int),
					new SqlParameter("@OD_ITGBUY", SqlDbType.Int),
					new SqlParameter("@OD_ITGPRICE", SqlDbType.Decimal),
					new SqlParameter("@OD_ITG", SqlDbType.Decimal),
					new SqlParameter("@OD_ADDITG", SqlDbType.Decimal),
					new SqlParameter("@OD_WEIGHT", SqlDbType.Decimal),
					new SqlParameter("@OD_OFFER", SqlDbType.Int),
					new SqlParameter("@OD_OFFERTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@OD_OFFERID", SqlDbType.VarChar,20),
					new SqlParameter("@OD_OFFERNO", SqlDbType.VarChar,20)};
            parameters[0].Value = model.OD_ID;
            parameters[1].Value = model.OD_DETAILID;
            parameters[2].Value = model.OD_CMDCODE;
            parameters[3].Value = model.OD_COLORCODE;
            parameters[4].Value = model.OD_SIZECODE;
            parameters[5].Value = model.OD_QTY;
            parameters[6].Value = model.OD_SENDQTY;
            parameters[7].Value = model.OD_SPRICE;
            parameters[8].Value = model.OD_DISC;
            parameters[9].Value = model.OD_APRICE;
            parameters[10].Value = model.OD_SAMT;
            parameters[11].Value = model.OD_AAMT;
            // Same DBNull substitution as the first overload, for the same reason.
            if (model.OD_NOTE != null)
                parameters[12].Value = model.OD_NOTE;
            else
                parameters[12].Value = DBNull.Value;
            if (model.OD_FIELD1 != null)
                parameters[13].Value = model.OD_FIELD1;
            else
                parameters[13].Value = DBNull.Value;
            if (model.OD_FIELD2 != null)
                parameters[14].Value = model.OD_FIELD2;
            else
                parameters[14].Value = DBNull.Value;
            parameters[15].Value = model.OD_SPPRICE;
            parameters[16].Value = model.OD_GIFT;
            parameters[17].Value = model.OD_ITGBUY;
            parameters[18].Value = model.OD_ITGPRICE;
            parameters[19].Value = model.OD_ITG;
            parameters[20].Value = model.OD_ADDITG;
            parameters[21].Value = model.OD_WEIGHT;
            parameters[22].Value = model.OD_OFFER;
            if (model.OD_OFFERTYPE != null)
                parameters[23].Value = model.OD_OFFERTYPE;
            else
                parameters[23].Value = DBNull.Value;
            if (model.OD_OFFERID != null)
                parameters[24].Value = model.OD_OFFERID;
            else
                parameters[24].Value = DBNull.Value;
            if (model.OD_OFFERNO != null)
                parameters[25].Value = model.OD_OFFERNO;
            else
                parameters[25].Value = DBNull.Value;

            // Runs sp_ORDERDETAIL_ADD on the caller's transaction, so the insert commits or rolls
            // back with the caller's other work. This method never commits, and the transaction
            // must still be open when it is called.
            returnValue = DBUtility.DBHelper.ExecuteNonQuery(tran, "sp_ORDERDETAIL_ADD", parameters, CommandType.StoredProcedure);

            // Same id-or-null mapping as the first overload, here based on the count the helper
            // returns.
            return (returnValue > 0 ? model.OD_ID : null);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.ORDERDETAIL model)
        {
            // Written by RunProcedure through its out argument.
            int returnValue;
            // Same names and order as in Add, but OD_QTY and OD_SENDQTY are declared Int here
            // while Add declares them Decimal; the model's decimal values are assigned to these
            // Int parameters below.
            SqlParameter[] parameters = {
					new SqlParameter("@OD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@OD_DETAILID", SqlDbType.VarChar,20),
					new SqlParameter("@OD_CMDCODE", SqlDbType.VarChar,20),
					new SqlParameter("@OD_COLORCODE", SqlDbType.VarChar,6),
					new SqlParameter("@OD_SIZECODE", SqlDbType.VarChar,6),
					new SqlParameter("@OD_QTY", SqlDbType.Int),
					new SqlParameter("@OD_SENDQTY", SqlDbType.Int),
					new SqlParameter("@OD_SPRICE", SqlDbType.Decimal),
					new SqlParameter("@OD_DISC", SqlDbType.Decimal),
					new SqlParameter("@OD_APRICE", SqlDbType.Decimal),
					new SqlParameter("@OD_SAMT", SqlDbType.Decimal),
					new SqlParameter("@OD_AAMT", SqlDbType.Decimal),
					new SqlParameter("@OD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@OD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@OD_FIELD2", SqlDbType.VarChar,20),
					new SqlParameter("@OD_SPPRICE", SqlDbType.Int),
					new SqlParameter("@OD_GIFT", SqlDbType.Int),
					new SqlParameter("@OD_ITGBUY", SqlDbType.Int),
					new SqlParameter("@OD_ITGPRICE", SqlDbType.Decimal),
					new SqlParameter("@OD_ITG", SqlDbType.Decimal),
					new SqlParameter("@OD_ADDITG", SqlDbType.Decimal),
					new SqlParameter("@OD_WEIGHT", SqlDbType.Decimal),
					new SqlParameter("@OD_OFFER", SqlDbType.Int),
					new SqlParameter("@OD_OFFERTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@OD_OFFERID", SqlDbType.VarChar,20),
					new SqlParameter("@OD_OFFERNO", SqlDbType.VarChar,20)};
            // Every column value is sent from the model, so fields the caller left at defaults go
            // out as zeros or NULLs along with the changed ones.
            parameters[0].Value = model.OD_ID;
            parameters[1].Value = model.OD_DETAILID;
            parameters[2].Value = model.OD_CMDCODE;
            parameters[3].Value = model.OD_COLORCODE;
            parameters[4].Value = model.OD_SIZECODE;
            parameters[5].Value = model.OD_QTY;
            parameters[6].Value = model.OD_SENDQTY;
            parameters[7].Value = model.OD_SPRICE;
            parameters[8].Value = model.OD_DISC;
            parameters[9].Value = model.OD_APRICE;
            parameters[10].Value = model.OD_SAMT;
            parameters[11].Value = model.OD_AAMT;
            // Null optional strings become DBNull.Value so the parameter still counts as supplied.
            if (model.OD_NOTE != null)
                parameters[12].Value = model.OD_NOTE;
            else
                parameters[12].Value = DBNull.Value;
            if (model.OD_FIELD1 != null)
                parameters[13].Value = model.OD_FIELD1;
            else
                parameters[13].Value = DBNull.Value;
            if (model.OD_FIELD2 != null)
                parameters[14].Value = model.OD_FIELD2;
            else
                parameters[14].Value = DBNull.Value;
            parameters[15].Value = model.OD_SPPRICE;
            parameters[16].Value = model.OD_GIFT;
            parameters[17].Value = model.OD_ITGBUY;
            parameters[18].Value = model.OD_ITGPRICE;
            parameters[19].Value = model.OD_ITG;
            parameters[20].Value = model.OD_ADDITG;
            parameters[21].Value = model.OD_WEIGHT;
            parameters[22].Value = model.OD_OFFER;
            if (model.OD_OFFERTYPE != null)
                parameters[23].Value = model.OD_OFFERTYPE;
            else
                parameters[23].Value = DBNull.Value;
            if (model.OD_OFFERID != null)
                parameters[24].Value = model.OD_OFFERID;
            else
                parameters[24].Value = DBNull.Value;
            if (model.OD_OFFERNO != null)
                parameters[25].Value = model.OD_OFFERNO;
            else
                parameters[25].Value = DBNull.Value;

            // Runs sp_ORDERDETAIL_Update outside any caller transaction, on the LocalSqlServer
            // connection.
            DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_ORDERDETAIL_Update", parameters, out returnValue);

            // A positive result means success; zero or a negative result gives false.
            return (returnValue > 0 ? true : false);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string OD_ID)
        {
            // A single key parameter, a VarChar of length 20 like every OD_ID parameter in this
            // class.
            SqlParameter[] parameters = {
					new SqlParameter("@OD_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = OD_ID;

            // Success is read from the procedure's scalar result, and only a positive scalar gives
            // true. A scalar of 0 returns false even if the call itself did not fail.
            return SqlHelper.RunProcedureExecuteScalar(DBUtility.SqlHelper.LocalSqlServer, "sp_ORDERDETAIL_Delete", parameters) > 0 ? true : false;
        }


        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string OD_ID)
        {
            // Passed as the out argument but never read; the answer comes from RunProcedure's own
            // return value.
            int returnValue;
            SqlParameter[] parameters = {
					new SqlParameter("@OD_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = OD_ID;

            // Only a return value of exactly 1 counts as existing; 0, 2 or a negative value all
            // give false.
            return (SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_ORDERDETAIL_Exists", parameters, out returnValue) == 1 ? true : false);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.ORDERDETAIL GetModel(string OD_ID)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@OD_ID", SqlDbType.VarChar,20)		 };
            parameters[0].Value = OD_ID;

            // The DataSet is named "ds"; only its first table is read below.
            DataSet ds = SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_ORDERDETAIL_GetModel", parameters, "ds");
            // An id with no matching row yields null rather than an exception, so callers must
            // null-check.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // If the procedure returns several rows, only the first is mapped.
                DataRow dr = ds.Tables[0].Rows[0];
                // Delegates to the private DataRow overload so single reads and list reads share
                // one column mapping.
                return GetModel(dr);
            }
            else
                return null;
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.ORDERDETAIL> GetList()
        {
            // Empty array because sp_ORDERDETAIL_GetList is called with no arguments.
            SqlParameter[] parameters = { };

            DataSet ds = SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_ORDERDETAIL_GetList", parameters, "ds");
            // Never null: an empty first table gives an empty list.
            return GetList(ds);
        }

        /// <summary>
        /// Pages through SqlHelper.PageList on the ORDERDETAIL table instead of a procedure.
        /// pageSize and pageIndex pick the page, fldSort and sort set the ordering, and
        /// strCondition filters. pageCount and count come back through the out arguments.
        /// </summary>
        public IList<Model.ORDERDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            // Receives the SQL text PageList built; this method discards it.
            string outPageSQL;

            // The table name and the OD_ID key column are fixed, so this method can only page
            // ORDERDETAIL rows; the null and false arguments pass through to PageList unchanged.
            DataSet ds = SqlHelper.PageList(DBUtility.SqlHelper.LocalSqlServer, "[ORDERDETAIL]", null, pageSize, pageIndex, fldSort, sort, strCondition, "OD_ID", false, out pageCount, out count, out outPageSQL);
            // Rows go through the same GetModel(DataRow) mapping as the other typed reads, so the
            // page must contain every column that mapping reads.
            return GetList(ds);
        }
        /// <summary>
        /// 修改 OrderDetail 和 OrderMain的数量、金额、注解
        /// </summary>
        /// <param name="orderId">订单号</param>
        /// <param name="orderDetailId">订单明细行</param>
        /// <param name="quantity">数量</param>
        /// <param name="amount">金额</param>
        /// <returns></returns>
        public int UpdateOrderDetailAndOrderMain(string orderId, string orderDetailId, decimal quantity, decimal amount, string notes)
        {
            // MakeInParam sets name, type, size and value in one call, instead of the
            // declare-then-assign pattern used in Add; both decimals are declared with size 8.
            SqlParameter[] parameters = 
            {
                DBUtility.SqlHelper.MakeInParam("@OD_QTY", SqlDbType.Decimal,8, quantity), 
                DBUtility.SqlHelper.MakeInParam("@OD_AAMT", SqlDbType.Decimal,8, amount), 
                DBUtility.SqlHelper.MakeInParam("@OD_NOTE", SqlDbType.VarChar,200, notes),
                DBUtility.SqlHelper.MakeInParam("@OD_ID", SqlDbType.VarChar,20, orderId), 
                DBUtility.SqlHelper.MakeInParam("@OD_DETAILID", SqlDbType.VarChar,20, orderDetailId)
            };
            // Returns the procedure's scalar unchanged. What the number means is set by
            // UpdateOrderDetailAndOrderMain in the database, and the caller must interpret it.
            return SqlHelper.RunProcedureExecuteScalar(DBUtility.SqlHelper.LocalSqlServer, "UpdateOrderDetailAndOrderMain", parameters);
        }

        public DataSet GetOrderDetail(string where)
        {
            // The filter travels as a value in @where, declared VarChar of length 20.
            SqlParameter[] parameters = { DBUtility.SqlHelper.MakeInParam("@where", SqlDbType.VarChar, 20, where) };
            // The table inside the returned DataSet is named "tblOrderDetail", so callers can look
            // it up by that name.
            return SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "SP_ORDERDETAIL_GetOrderDetail", parameters, "tblOrderDetail");
        }

        public DataSet GetOrderDetailById(string orderId, string detailId)
        {
            // A detail line is addressed by both the order id and the detail id.
            SqlParameter[] parameters = { 
                                            DBUtility.SqlHelper.MakeInParam("@orderId", SqlDbType.VarChar, 20, orderId), 
                                            DBUtility.SqlHelper.MakeInParam("@detailId", SqlDbType.VarChar, 20, detailId) 
                                        };
            // Returns the raw DataSet rather than a model, so callers read the columns themselves.
            return SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "SP_ORDERDETAIL_GetOrderDetailById", parameters, "tblOrderDetail");
        }

        /// <summary>
        ///  批量修改OrderDetail和OrderMain的数量、金额、备注
        /// </summary>
        /// <param name="sqlCommandArray">sql拼写数组</param>
        /// <returns></returns>
        public bool UpdateOrderDetailAndOrderMain(string[] sqlCommandArray)
        {
            // Hands the caller-built SQL strings to SqlHelper.ExecuteNonQuery on LocalSqlServer
            // and returns its bool. This class adds no parameters to them, so what runs is exactly
            // the text the caller built.
            return SqlHelper.ExecuteNonQuery(DBUtility.SqlHelper.LocalSqlServer, sqlCommandArray);
        }

        #endregion ExtensionMethod

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        private Model.ORDERDETAIL GetModel(DataRow r)
        {
            // Starts from a new model and sets each property from its named column. A column
            // missing from the row makes the DataRow indexer throw ArgumentException, so every
            // procedure whose rows reach this method must return all these columns.
            Model.ORDERDETAIL model = new Model.ORDERDETAIL();
            
                // Each SqlHelper.Get converter takes the raw column object; the string, decimal or
                // int choice on each line must match the model property's type.
                model.OD_ID = SqlHelper.GetString(r["OD_ID"]); ;
                model.OD_DETAILID = SqlHelper.GetString(r["OD_DETAILID"]); ;
                model.OD_CMDCODE = SqlHelper.GetString(r["OD_CMDCODE"]); ;
                model.OD_COLORCODE = SqlHelper.GetString(r["OD_COLORCODE"]); ;
                model.OD_SIZECODE = SqlHelper.GetString(r["OD_SIZECODE"]); ;
                // Quantities are read as decimal, matching the Decimal parameters used by Add.
                model.OD_QTY = SqlHelper.GetDecimal(r["OD_QTY"]); ;
                model.OD_SENDQTY = SqlHelper.GetDecimal(r["OD_SENDQTY"]); ;
                model.OD_SPRICE = SqlHelper.GetDecimal(r["OD_SPRICE"]); ;
                model.OD_DISC = SqlHelper.GetDecimal(r["OD_DISC"]); ;
                model.OD_APRICE = SqlHelper.GetDecimal(r["OD_APRICE"]); ;
                model.OD_SAMT = SqlHelper.GetDecimal(r["OD_SAMT"]); ;
                model.OD_AAMT = SqlHelper.GetDecimal(r["OD_AAMT"]); ;
                model.OD_NOTE = SqlHelper.GetString(r["OD_NOTE"]); ;
                model.OD_FIELD1 = SqlHelper.GetString(r["OD_FIELD1"]); ;
                model.OD_FIELD2 = SqlHelper.GetString(r["OD_FIELD2"]); ;
                // These flag-like columns are read as int, matching the Int parameters in Add and
                // Update.
                model.OD_SPPRICE = SqlHelper.GetInt(r["OD_SPPRICE"]); ;
                model.OD_GIFT = SqlHelper.GetInt(r["OD_GIFT"]); ;
                model.OD_ITGBUY = SqlHelper.GetInt(r["OD_ITGBUY"]); ;
                model.OD_ITGPRICE = SqlHelper.GetDecimal(r["OD_ITGPRICE"]); ;
                model.OD_ITG = SqlHelper.GetDecimal(r["OD_ITG"]); ;
                model.OD_ADDITG = SqlHelper.GetDecimal(r["OD_ADDITG"]); ;
                model.OD_WEIGHT = SqlHelper.GetDecimal(r["OD_WEIGHT"]); ;
                model.OD_OFFER = SqlHelper.GetInt(r["OD_OFFER"]); ;
                model.OD_OFFERTYPE = SqlHelper.GetString(r["OD_OFFERTYPE"]); ;
                model.OD_OFFERID = SqlHelper.GetString(r["OD_OFFERID"]); ;
                model.OD_OFFERNO = SqlHelper.GetString(r["OD_OFFERNO"]); ;

            return model;
        }

        private IList<Model.ORDERDETAIL> GetList(DataSet ds)
        {
            // A new list on every call, so callers may change it freely.
            List<Model.ORDERDETAIL> list = new List<Model.ORDERDETAIL>();

            // Reads only the first table; the DataSet must contain at least one table.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // One model per row, in the order the rows came back.
                list.Add(GetModel(dr));
            }
            return list;
        }

        #region POS_NEW

        /// <summary>
        /// Returns an order's product lines as a raw DataSet from P_Order_GetProductMX, without
        /// mapping them to models.
        /// </summary>
        public DataSet P_Order_GetProductMX(string orderid)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@orderid", SqlDbType.VarChar,20)};
            parameters[0].Value = orderid;

            // The DataSet is named "ds".
            return SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "P_Order_GetProductMX", parameters, "ds");
        }

        public DataSet GetOrderDetailByOrderId(string orderid)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@orderid", SqlDbType.VarChar,20)};
            parameters[0].Value = orderid;
            // Same single order-id argument as the method above, but a different procedure and
            // result.
            return SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "P_Order_GetOrderDetailByOrderId", parameters, "ds");
        }

        /// <summary>
        /// The line to change is found by orderid plus od_detailid; color, size, sl and zk are the
        /// values sent with it.
        /// </summary>
        public bool P_Order_UpdateProductMX(string orderid, string od_detailid, string color, string size, int sl, decimal zk)
        {
            // Parameter names here are lower-case, and zk goes out as @od_spzk. They must match
            // P_Order_UpdateProductMX's declaration, not the sp_ORDERDETAIL names.
            SqlParameter[] parameters = 
            {
                DBUtility.SqlHelper.MakeInParam("@od_id", SqlDbType.VarChar,20, orderid), 
                DBUtility.SqlHelper.MakeInParam("@od_detailid", SqlDbType.VarChar,20, od_detailid), 
                DBUtility.SqlHelper.MakeInParam("@od_colorcode", SqlDbType.VarChar,6, color),
                DBUtility.SqlHelper.MakeInParam("@od_sizecode", SqlDbType.VarChar,6, size),
                DBUtility.SqlHelper.MakeInParam("@sl", SqlDbType.Int,4, sl),
                DBUtility.SqlHelper.MakeInParam("@od_spzk", SqlDbType.Decimal,9, zk)
            };
            // True only when the procedure's scalar is positive.
            return SqlHelper.RunProcedureExecuteScalar(DBUtility.SqlHelper.LocalSqlServer, "P_Order_UpdateProductMX", parameters) > 0;
        }

        public bool P_Order_InsertProductMX(string orderid, string od_cmdcode, string color, string size, int sl, decimal zk)
        {
            SqlParameter[] parameters = 
            {
                DBUtility.SqlHelper.MakeInParam("@od_id", SqlDbType.VarChar,20, orderid), 
                DBUtility.SqlHelper.MakeInParam("@od_cmdcode", SqlDbType.VarChar,20, od_cmdcode), 
                DBUtility.SqlHelper.MakeInParam("@od_colorcode", SqlDbType.VarChar,6, color),
                DBUtility.SqlHelper.MakeInParam("@od_sizecode", SqlDbType.VarChar,6, size),
                DBUtility.SqlHelper.MakeInParam("@sl", SqlDbType.Int,4, sl),
                DBUtility.SqlHelper.MakeInParam("@zk", SqlDbType.Decimal,9, zk)
            };
            // True only when the scalar is positive; zero or less means the insert was not
            // reported.
            return SqlHelper.RunProcedureExecuteScalar(DBUtility.SqlHelper.LocalSqlServer, "P_Order_InsertProductMX", parameters) > 0;
        }

        /// <summary>
        /// Both the order id and the detail id are needed to pick the line to delete.
        /// </summary>
        public bool P_Order_DeleteProductMX(string orderid, string od_detailid)
        {
            SqlParameter[] parameters = 
            {
                DBUtility.SqlHelper.MakeInParam("@od_id", SqlDbType.VarChar,20, orderid), 
                DBUtility.SqlHelper.MakeInParam("@od_detailid", SqlDbType.VarChar,20, od_detailid)
            };
            // True only when the scalar is positive.
            return SqlHelper.RunProcedureExecuteScalar(DBUtility.SqlHelper.LocalSqlServer, "P_Order_DeleteProductMX", parameters) > 0;
        }

        /// <summary>
        /// 根据OrderId和DetailId获取数量和重量
        /// </summary>
        /// <param name="orderId">单号</param>
        /// <param name="detailId">流水</param>
        /// <returns></returns>
        public DataSet GetQtyAndWeightByOrderIdAndDetailId(string orderId, string detailId)
        {
            // Both keys are VarChar of length 20, the same size as OD_ID and OD_DETAILID
            // elsewhere.
            SqlParameter[] paramters = 
            {
                DBUtility.SqlHelper.MakeInParam("@orderId", SqlDbType.VarChar,20,orderId),
                DBUtility.SqlHelper.MakeInParam("@detailId", SqlDbType.VarChar,20,detailId)
            };
            // Returns the raw DataSet with its table named "tbl"; callers read the quantity and
            // weight columns from it.
            return DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "SP_ORDERDETAIL_GetQtyAndWeightByOrderIdAndDetailId", paramters, "tbl");
        }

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
        public DataSet GetProductSalesStatistics(
            string type,
            string tableString,
            string insertString,
            string selectOrderDocString,
            string orderDocLeftJoinString,
            string orderDocGroupByString,
            string selectReturnDocString,
            string returnDocLeftJoinString,
            string returnDocGroupByString,
            string orderDocWhere,
            string returnDocWhere)
        {
            // Sends eleven text fragments straight to SP_ProductSalesStatistics. @type is capped
            // at 20 characters, the next eight fragments at 200, and the two where clauses at
            // 8000, the VarChar maximum.
            SqlParameter[] parameters =
                {
                    DBUtility.SqlHelper.MakeInParam("@type", SqlDbType.VarChar, 20, type),
                    DBUtility.SqlHelper.MakeInParam("@tableString", SqlDbType.VarChar, 200, tableString),
                    DBUtility.SqlHelper.MakeInParam("@insertString", SqlDbType.VarChar, 200, insertString),
                    DBUtility.SqlHelper.MakeInParam("@selectOrderDocString", SqlDbType.VarChar, 200, selectOrderDocString),
                    DBUtility.SqlHelper.MakeInParam("@orderDocLeftJoinString",SqlDbType.VarChar,200, orderDocLeftJoinString),
                    DBUtility.SqlHelper.MakeInParam("@orderDocGroupByString",SqlDbType.VarChar,200, orderDocGroupByString),
                    DBUtility.SqlHelper.MakeInParam("@selectReturnDocString",SqlDbType.VarChar,200, selectReturnDocString),
                    DBUtility.SqlHelper.MakeInParam("@returnDocLeftJoinString",SqlDbType.VarChar,200, returnDocLeftJoinString),
                    DBUtility.SqlHelper.MakeInParam("@returnDocGroupByString",SqlDbType.VarChar,200, returnDocGroupByString),
                    DBUtility.SqlHelper.MakeInParam("@orderDocWhere",SqlDbType.VarChar,8000, orderDocWhere),
                    DBUtility.SqlHelper.MakeInParam("@returnDocWhere",SqlDbType.VarChar,8000, returnDocWhere)
                };
            // The result table is named "tbl" and is returned without mapping.
            return DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "SP_ProductSalesStatistics", parameters, "tbl");
        }

        #endregion
        #endregion  BasicMethod
    }
}
