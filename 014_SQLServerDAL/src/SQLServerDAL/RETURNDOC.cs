/*
 * Maps return-document records between Model.RETURNDOC objects and SQL Server stored procedures.
 * Most public methods build a SqlParameter array in a fixed order and fill it from the model. Null
 * optional strings and DateTime.MinValue dates become DBNull. The array is then run by name
 * through DBUtility.SqlHelper against LocalSqlServer, or, for the transactional Add, through
 * DBHelper.ExecuteNonQuery with a caller-supplied SqlTransaction. Reads go the other way:
 * procedures return DataSets, the private GetModel(DataRow) turns each row into a model, and
 * GetList(DataSet) collects them. Write methods count as successful only when the count they get
 * back is positive.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
namespace SQLServerDAL
{
    /// <summary>
    /// 数据访问类:RETURNDOC
    /// </summary>
    public class RETURNDOC : IDAL.IRETURNDOC
    {
        /// <summary>
        /// Holds no state; every method reaches the database through static helper calls, so any
        /// instance behaves the same as any other.
        /// </summary>
        public RETURNDOC()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.RETURNDOC model)
        {
            // Receives the out value from RunProcedure; the method's result depends only on
            // whether it is positive.
            int iResult;
            // Each index assigned below must match the position in this array (0 is RD_ID, 22 is
            // RD_SUBITG). This overload sends 23 fields only: quantities, amounts, the
            // check/delete/clear flags, RD_ITGBUY, RD_RETURNTYPE, RD_REASON and RD_DUTY are not
            // passed, unlike the transactional Add further down.
            SqlParameter[] parameters = {
					new SqlParameter("@RD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@RD_CUSTOMERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@RD_DOCID", SqlDbType.VarChar,20),
					new SqlParameter("@RD_TRANER", SqlDbType.VarChar,20),
					new SqlParameter("@RD_TRANCOST", SqlDbType.Decimal),
					new SqlParameter("@RD_COSTTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@RD_TRANID", SqlDbType.VarChar,100),
					new SqlParameter("@RD_RETURNER", SqlDbType.VarChar,20),
					new SqlParameter("@RD_RETURNPHONE1", SqlDbType.VarChar,20),
					new SqlParameter("@RD_RETURNERPHONE2", SqlDbType.VarChar,20),
					new SqlParameter("@RD_RETURNADDRESS", SqlDbType.VarChar,100),
					new SqlParameter("@RD_RETURNPOSTCODE", SqlDbType.VarChar,20),
					new SqlParameter("@RD_CREATER", SqlDbType.VarChar,20),
					new SqlParameter("@RD_CREATEDATE", SqlDbType.DateTime),
					new SqlParameter("@RD_STATETYPECODE", SqlDbType.VarChar,20),
					new SqlParameter("@RD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@RD_CHECKER", SqlDbType.VarChar,20),
					new SqlParameter("@RD_CHECKDATE", SqlDbType.DateTime),
					new SqlParameter("@RD_DELETER", SqlDbType.VarChar,20),
					new SqlParameter("@RD_DELETEDATE", SqlDbType.DateTime),
					new SqlParameter("@RD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@RD_FIELD2", SqlDbType.VarChar,20),
					new SqlParameter("@RD_SUBITG", SqlDbType.Decimal)};
            // The key, customer code and document id are passed as-is, without the DBNull
            // substitution that the optional text fields below get.
            parameters[0].Value = model.RD_ID;
            parameters[1].Value = model.RD_CUSTOMERCODE;
            parameters[2].Value = model.RD_DOCID;
            // For each optional string, null becomes DBNull.Value so the column is written as SQL
            // NULL rather than an empty string.
            if (model.RD_TRANER != null)
                parameters[3].Value = model.RD_TRANER;
            else
                parameters[3].Value = System.DBNull.Value;
            // Numeric and required fields such as RD_TRANCOST, RD_RETURNER and RD_CREATER go
            // straight into the parameter with no null check.
            parameters[4].Value = model.RD_TRANCOST;
            if (model.RD_COSTTYPE != null)
                parameters[5].Value = model.RD_COSTTYPE;
            else
                parameters[5].Value = System.DBNull.Value;
            if (model.RD_TRANID != null)
                parameters[6].Value = model.RD_TRANID;
            else
                parameters[6].Value = System.DBNull.Value;
            parameters[7].Value = model.RD_RETURNER;
            if (model.RD_RETURNPHONE1 != null)
                parameters[8].Value = model.RD_RETURNPHONE1;
            else
                parameters[8].Value = System.DBNull.Value;
            if (model.RD_RETURNERPHONE2 != null)
                parameters[9].Value = model.RD_RETURNERPHONE2;
            else
                parameters[9].Value = System.DBNull.Value;
            if (model.RD_RETURNADDRESS != null)
                parameters[10].Value = model.RD_RETURNADDRESS;
            else
                parameters[10].Value = System.DBNull.Value;
            if (model.RD_RETURNPOSTCODE != null)
                parameters[11].Value = model.RD_RETURNPOSTCODE;
            else
                parameters[11].Value = System.DBNull.Value;
            parameters[12].Value = model.RD_CREATER;
            // RD_CREATEDATE has no MinValue guard, unlike the check and delete dates, so the model
            // must carry a date that SQL datetime can hold.
            parameters[13].Value = model.RD_CREATEDATE;
            if (model.RD_STATETYPECODE != null)
                parameters[14].Value = model.RD_STATETYPECODE;
            else
                parameters[14].Value = System.DBNull.Value;
            if (model.RD_NOTE != null)
                parameters[15].Value = model.RD_NOTE;
            else
                parameters[15].Value = System.DBNull.Value;
            if (model.RD_CHECKER != null)
                parameters[16].Value = model.RD_CHECKER;
            else
                parameters[16].Value = System.DBNull.Value;
            // DateTime.MinValue stands for "no date". SQL datetime starts in 1753, so sending year
            // 0001 would be out of range. Mapping it to DBNull stores NULL instead.
            if (model.RD_CHECKDATE != DateTime.MinValue)
                parameters[17].Value = model.RD_CHECKDATE;
            else
                parameters[17].Value = System.DBNull.Value;
            if (model.RD_DELETER != null)
                parameters[18].Value = model.RD_DELETER;
            else
                parameters[18].Value = System.DBNull.Value;
            if (model.RD_DELETEDATE != DateTime.MinValue)
                parameters[19].Value = model.RD_DELETEDATE;
            else
                parameters[19].Value = System.DBNull.Value;
            if (model.RD_FIELD1 != null)
                parameters[20].Value = model.RD_FIELD1;
            else
                parameters[20].Value = System.DBNull.Value;
            if (model.RD_FIELD2 != null)
                parameters[21].Value = model.RD_FIELD2;
            else
                parameters[21].Value = System.DBNull.Value;
            // RD_SUBITG is the last of the 23 parameters, at index 22.
            parameters[22].Value = model.RD_SUBITG;

            // Runs the insert procedure. The out value decides the result: for example, 1 returns
            // model.RD_ID, while 0 returns null.
            DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_RETURNDOC_ADD", parameters, out iResult);
            if (iResult > 0)
                return model.RD_ID;
            else
                return null;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.RETURNDOC model)
        {
            int iResult;
            // Unlike Add, this array has 37 entries and includes quantities, amounts,
            // RD_CHECK/RD_DELETE/RD_CLEAR/RD_ITGBUY as SmallInt, and the return type, reason and
            // duty. Indices below run from 0 to 36 in this order.
            SqlParameter[] parameters = {
					new SqlParameter("@RD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@RD_CUSTOMERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@RD_DOCID", SqlDbType.VarChar,20),
					new SqlParameter("@RD_TRANER", SqlDbType.VarChar,20),
					new SqlParameter("@RD_TRANCOST", SqlDbType.Decimal),
					new SqlParameter("@RD_COSTTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@RD_TRANID", SqlDbType.VarChar,100),
					new SqlParameter("@RD_RETURNER", SqlDbType.VarChar,20),
					new SqlParameter("@RD_RETURNPHONE1", SqlDbType.VarChar,20),
					new SqlParameter("@RD_RETURNERPHONE2", SqlDbType.VarChar,20),
					new SqlParameter("@RD_RETURNADDRESS", SqlDbType.VarChar,100),
					new SqlParameter("@RD_RETURNPOSTCODE", SqlDbType.VarChar,20),
					new SqlParameter("@RD_QTY", SqlDbType.Decimal),
					new SqlParameter("@RD_DISC", SqlDbType.Decimal),
					new SqlParameter("@RD_AMT", SqlDbType.Decimal),
					new SqlParameter("@RD_OFFERAMT", SqlDbType.Decimal),
					new SqlParameter("@RD_AAMT", SqlDbType.Decimal),
					new SqlParameter("@RD_TAMT", SqlDbType.Decimal),
					new SqlParameter("@RD_CREATER", SqlDbType.VarChar,20),
					new SqlParameter("@RD_CREATEDATE", SqlDbType.DateTime),
					new SqlParameter("@RD_STATETYPECODE", SqlDbType.VarChar,20),
					new SqlParameter("@RD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@RD_CHECK", SqlDbType.SmallInt),
					new SqlParameter("@RD_CHECKER", SqlDbType.VarChar,20),
					new SqlParameter("@RD_CHECKDATE", SqlDbType.DateTime),
					new SqlParameter("@RD_DELETE", SqlDbType.SmallInt),
					new SqlParameter("@RD_DELETER", SqlDbType.VarChar,20),
					new SqlParameter("@RD_DELETEDATE", SqlDbType.DateTime),
					new SqlParameter("@RD_CLEAR", SqlDbType.SmallInt),
					new SqlParameter("@RD_CLEAREDAMT", SqlDbType.Decimal),
					new SqlParameter("@RD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@RD_FIELD2", SqlDbType.VarChar,20),
					new SqlParameter("@RD_ITGBUY", SqlDbType.SmallInt),
					new SqlParameter("@RD_SUBITG", SqlDbType.Decimal),
					new SqlParameter("@RD_RETURNTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@RD_REASON", SqlDbType.VarChar,20),
					new SqlParameter("@RD_DUTY", SqlDbType.VarChar,20)};
            parameters[0].Value = model.RD_ID;
            parameters[1].Value = model.RD_CUSTOMERCODE;
            parameters[2].Value = model.RD_DOCID;
            if (model.RD_TRANER != null)
                parameters[3].Value = model.RD_TRANER;
            else
                parameters[3].Value = System.DBNull.Value;
            parameters[4].Value = model.RD_TRANCOST;
            if (model.RD_COSTTYPE != null)
                parameters[5].Value = model.RD_COSTTYPE;
            else
                parameters[5].Value = System.DBNull.Value;
            if (model.RD_TRANID != null)
                parameters[6].Value = model.RD_TRANID;
            else
                parameters[6].Value = System.DBNull.Value;
            parameters[7].Value = model.RD_RETURNER;
            if (model.RD_RETURNPHONE1 != null)
                parameters[8].Value = model.RD_RETURNPHONE1;
            else
                parameters[8].Value = System.DBNull.Value;
            if (model.RD_RETURNERPHONE2 != null)
                parameters[9].Value = model.RD_RETURNERPHONE2;
            else
                parameters[9].Value = System.DBNull.Value;
            if (model.RD_RETURNADDRESS != null)
                parameters[10].Value = model.RD_RETURNADDRESS;
            else
                parameters[10].Value = System.DBNull.Value;
            if (model.RD_RETURNPOSTCODE != null)
                parameters[11].Value = model.RD_RETURNPOSTCODE;
            else
                parameters[11].Value = System.DBNull.Value;
            // The six decimal amount fields are sent directly; whatever the model holds overwrites
            // the stored values.
            parameters[12].Value = model.RD_QTY;
            parameters[13].Value = model.RD_DISC;
            parameters[14].Value = model.RD_AMT;
            parameters[15].Value = model.RD_OFFERAMT;
            parameters[16].Value = model.RD_AAMT;
            parameters[17].Value = model.RD_TAMT;
            parameters[18].Value = model.RD_CREATER;
            parameters[19].Value = model.RD_CREATEDATE;
            if (model.RD_STATETYPECODE != null)
                parameters[20].Value = model.RD_STATETYPECODE;
            else
                parameters[20].Value = System.DBNull.Value;
            if (model.RD_NOTE != null)
                parameters[21].Value = model.RD_NOTE;
            else
                parameters[21].Value = System.DBNull.Value;
            // RD_CHECK, RD_DELETE and RD_CLEAR are sent as SmallInt. GetModel reads them back with
            // SqlHelper.GetInt.
            parameters[22].Value = model.RD_CHECK;
            if (model.RD_CHECKER != null)
                parameters[23].Value = model.RD_CHECKER;
            else
                parameters[23].Value = System.DBNull.Value;
            if (model.RD_CHECKDATE != DateTime.MinValue)
                parameters[24].Value = model.RD_CHECKDATE;
            else
                parameters[24].Value = System.DBNull.Value;
            parameters[25].Value = model.RD_DELETE;
            if (model.RD_DELETER != null)
                parameters[26].Value = model.RD_DELETER;
            else
                parameters[26].Value = System.DBNull.Value;
            if (model.RD_DELETEDATE != DateTime.MinValue)
                parameters[27].Value = model.RD_DELETEDATE;
            else
                parameters[27].Value = System.DBNull.Value;
            parameters[28].Value = model.RD_CLEAR;
            parameters[29].Value = model.RD_CLEAREDAMT;
            if (model.RD_FIELD1 != null)
                parameters[30].Value = model.RD_FIELD1;
            else
                parameters[30].Value = System.DBNull.Value;
            if (model.RD_FIELD2 != null)
                parameters[31].Value = model.RD_FIELD2;
            else
                parameters[31].Value = System.DBNull.Value;
            parameters[32].Value = model.RD_ITGBUY;
            parameters[33].Value = model.RD_SUBITG;
            // RD_RETURNTYPE is passed with no null check here. The transactional Add instead
            // substitutes "000" when it is null.
            parameters[34].Value = model.RD_RETURNTYPE;
            // RD_REASON and RD_DUTY get literal fallbacks instead of DBNull: a single space for
            // the reason and "000" for the duty. The same fallbacks appear in the transactional
            // Add.
            if (model.RD_REASON != null)
                parameters[35].Value = model.RD_REASON;
            else
                parameters[35].Value = " ";
            if (model.RD_DUTY != null)
                parameters[36].Value = model.RD_DUTY;
            else
                parameters[36].Value = "000";
            DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_RETURNDOC_Update", parameters, out iResult);
            // True only when the procedure reports a positive count; 0 (no matching RD_ID) gives
            // false.
            return iResult > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string RD_ID)
        {
            int iResult;
            SqlParameter[] parameters = {
					new SqlParameter("@RD_ID", SqlDbType.VarChar,20)
			};
            // RD_ID is the only input; the parameter is declared VarChar(20), the same size as
            // every other RD_ID parameter here.
            parameters[0].Value = RD_ID;

            DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_RETURNDOC_Delete", parameters, out iResult);
            // True only for a positive count, so deleting an id that is not there returns false
            // without throwing.
            return iResult > 0;
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string RD_ID)
        {
            int iResult;
            SqlParameter[] parameters = {
					new SqlParameter("@RD_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = RD_ID;

            // Unlike the write methods, this uses the value RunProcedure returns rather than its
            // out count. The record counts as present only when that value is exactly 1; any other
            // value gives false.
            int ret = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_RETURNDOC_Exists", parameters, out iResult);
            return ret == 1;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.RETURNDOC GetModel(string RD_ID)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@RD_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = RD_ID;

            // The first table of the returned DataSet is assumed to exist; only its row count is
            // checked.
            DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_RETURNDOC_GetModel", parameters, "ds");
            // Only the first row is mapped; when the procedure returns no rows the method returns
            // null rather than an empty model.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                return GetModel(dr);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Calls a separate procedure and hands back its DataSet unmapped, for callers that bind
        /// rows directly instead of using Model.RETURNDOC.
        /// </summary>
        public DataSet GetModelDataSet(string RD_ID)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@RD_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = RD_ID;

            DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_RETURNDOC_GetModel_DataSet", parameters, "ds");
            return ds;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.RETURNDOC> GetList()
        {
            // An empty array, since the list procedure takes no inputs.
            SqlParameter[] parameters = { };
            DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_RETURNDOC_GetList", parameters, "ds");
           
            // Every row of the first table becomes a model; an empty result gives an empty list.
            return GetList(ds);

        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IList<Model.RETURNDOC> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strSql;
            // Pages over the RETURNDOC table with RD_ID as the key column and false in the flag
            // position. The null field list leaves column choice to PageList. pageCount and count
            // come from PageList; the generated strSql is discarded.
            DataSet ds = DBUtility.SqlHelper.PageList(DBUtility.SqlHelper.LocalSqlServer, "[RETURNDOC]", null, pageSize, pageIndex, fldSort, sort, strCondition, "RD_ID", false, out pageCount, out count, out strSql);

            // Shares the row-to-model conversion with the unpaged GetList, so only rows of the
            // current page are mapped.
            return GetList(ds);
        }

        /// <summary>
        /// 根据客户编号查询其退货单
        /// </summary>
        /// <param name="customerId">客户编号</param>
        /// <returns>返回客户退货单数据集</returns>
        public DataSet GetReturnDocByCustomerID(string customerId)
        {
            // The customer code is bound to a parameter named @where, declared VarChar(20), built
            // through MakeInParam instead of setting Value afterwards.
            SqlParameter[] parameters = {
                       DBUtility.SqlHelper.MakeInParam("@where", SqlDbType.VarChar, 20, customerId)
            };
            // The resulting table is named tblReturnDoc, so callers can look it up by that name as
            // well as by index.
            DataSet ds=DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "SP_RETURNDOC_GetCustomerReturnDoc", parameters, "tblReturnDoc");
            return ds;
        }

        /// <summary>
        /// 根据订单编号查询未审核退货单
        /// </summary>
        /// <param name="orderId">订单编号</param>
        /// <returns>返回客户退货单数据集</returns>
        public DataSet GetNonAuditReturnDocByOrderId(string orderId)
        {
            // The order id goes into @orderId as VarChar(20); the filtering for unaudited
            // documents happens inside the named procedure.
            SqlParameter[] parameters = {
                       DBUtility.SqlHelper.MakeInParam("@orderId", SqlDbType.VarChar, 20, orderId)
            };
            // Returns the raw DataSet with table name tblReturnDoc, unconverted, like
            // GetReturnDocByCustomerID.
            DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "SP_RETURNDOC_GetNonAuditReturnDocByOrderId", parameters, "tblReturnDoc");
            return ds;
        }

        /// <summary>
        /// Reads each column by name through SqlHelper's Get* converters. Every column except
        /// RD_REASON and RD_DUTY is read unconditionally, and a DataRow indexer throws for a column
        /// the result set lacks. Result sets used here must therefore contain all of those columns.
        /// </summary>
        private Model.RETURNDOC GetModel(DataRow r)
        {
            Model.RETURNDOC model = new Model.RETURNDOC();

            model.RD_ID = DBUtility.SqlHelper.GetString(r["RD_ID"]);
            model.RD_CUSTOMERCODE = DBUtility.SqlHelper.GetString(r["RD_CUSTOMERCODE"]);
            model.RD_DOCID = DBUtility.SqlHelper.GetString(r["RD_DOCID"]);
            model.RD_TRANER = DBUtility.SqlHelper.GetString(r["RD_TRANER"]);
            model.RD_TRANCOST = DBUtility.SqlHelper.GetDecimal(r["RD_TRANCOST"]);
            model.RD_COSTTYPE = DBUtility.SqlHelper.GetString(r["RD_COSTTYPE"]);
            model.RD_TRANID = DBUtility.SqlHelper.GetString(r["RD_TRANID"]);
            model.RD_RETURNER = DBUtility.SqlHelper.GetString(r["RD_RETURNER"]);
            model.RD_RETURNPHONE1 = DBUtility.SqlHelper.GetString(r["RD_RETURNPHONE1"]);
            model.RD_RETURNERPHONE2 = DBUtility.SqlHelper.GetString(r["RD_RETURNERPHONE2"]);
            model.RD_RETURNADDRESS = DBUtility.SqlHelper.GetString(r["RD_RETURNADDRESS"]);
            model.RD_RETURNPOSTCODE = DBUtility.SqlHelper.GetString(r["RD_RETURNPOSTCODE"]);
            model.RD_QTY = DBUtility.SqlHelper.GetDecimal(r["RD_QTY"]);
            model.RD_DISC = DBUtility.SqlHelper.GetDecimal(r["RD_DISC"]);
            model.RD_AMT = DBUtility.SqlHelper.GetDecimal(r["RD_AMT"]);
            model.RD_OFFERAMT = DBUtility.SqlHelper.GetDecimal(r["RD_OFFERAMT"]);
            model.RD_AAMT = DBUtility.SqlHelper.GetDecimal(r["RD_AAMT"]);
            model.RD_TAMT = DBUtility.SqlHelper.GetDecimal(r["RD_TAMT"]);
            model.RD_CREATER = DBUtility.SqlHelper.GetString(r["RD_CREATER"]);
            model.RD_CREATEDATE = DBUtility.SqlHelper.GetDateTime(r["RD_CREATEDATE"]);
            model.RD_STATETYPECODE = DBUtility.SqlHelper.GetString(r["RD_STATETYPECODE"]);
            model.RD_NOTE = DBUtility.SqlHelper.GetString(r["RD_NOTE"]);
            // The SmallInt flags RD_CHECK, RD_DELETE, RD_CLEAR and RD_ITGBUY are all read through
            // GetInt.
            model.RD_CHECK = DBUtility.SqlHelper.GetInt(r["RD_CHECK"]);
            model.RD_CHECKER = DBUtility.SqlHelper.GetString(r["RD_CHECKER"]);
            model.RD_CHECKDATE = DBUtility.SqlHelper.GetDateTime(r["RD_CHECKDATE"]);
            model.RD_DELETE = DBUtility.SqlHelper.GetInt(r["RD_DELETE"]);
            model.RD_DELETER = DBUtility.SqlHelper.GetString(r["RD_DELETER"]);
            model.RD_DELETEDATE = DBUtility.SqlHelper.GetDateTime(r["RD_DELETEDATE"]);
            model.RD_CLEAR = DBUtility.SqlHelper.GetInt(r["RD_CLEAR"]);
            model.RD_CLEAREDAMT = DBUtility.SqlHelper.GetDecimal(r["RD_CLEAREDAMT"]);
            model.RD_FIELD1 = DBUtility.SqlHelper.GetString(r["RD_FIELD1"]);
            model.RD_FIELD2 = DBUtility.SqlHelper.GetString(r["RD_FIELD2"]);
            model.RD_ITGBUY = DBUtility.SqlHelper.GetInt(r["RD_ITGBUY"]);
            model.RD_SUBITG = DBUtility.SqlHelper.GetDecimal(r["RD_SUBITG"]);
            model.RD_RETURNTYPE = DBUtility.SqlHelper.GetString(r["RD_RETURNTYPE"]);
            // RD_REASON and RD_DUTY are read only if the result set has them. Procedures that omit
            // these columns still map, and the two properties keep whatever the new model starts
            // with.
            if (r.Table.Columns.Contains("RD_REASON"))
                model.RD_REASON = DBUtility.SqlHelper.GetString(r["RD_REASON"]);
            if (r.Table.Columns.Contains("RD_DUTY"))
                model.RD_DUTY = DBUtility.SqlHelper.GetString(r["RD_DUTY"]);

            return model;
        }
        /// <summary>
        /// Converts rows in table order through GetModel(DataRow); the list is never null, only
        /// possibly empty.
        /// </summary>
        private IList<Model.RETURNDOC> GetList(DataSet ds)
        {
            List<Model.RETURNDOC> l = new List<Model.RETURNDOC>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                l.Add(GetModel(r));
            }
            return l;
        }
        #endregion  BasicMethod

        #region  ExtensionMethod
        /// <summary>
        /// (使用DBUtility所有数据库处理方式)增加一条数据
        /// </summary>
        public string Add(Model.RETURNDOC model, SqlTransaction tran)
        {
            // Receives the ExecuteNonQuery result directly rather than through an out parameter.
            int iResult;

            // Has 36 entries. The first 23 match the plain Add, and the rest append quantities,
            // amounts, RD_CLEAR and RD_ITGBUY as Int, the return type, RD_SECDEAL, reason and
            // duty. The procedure name is the same as in the plain Add, so it receives a larger
            // parameter set here.
            SqlParameter[] parameters = {
					new SqlParameter("@RD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@RD_CUSTOMERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@RD_DOCID", SqlDbType.VarChar,20),
					new SqlParameter("@RD_TRANER", SqlDbType.VarChar,20),
					new SqlParameter("@RD_TRANCOST", SqlDbType.Decimal),
					new SqlParameter("@RD_COSTTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@RD_TRANID", SqlDbType.VarChar,100),
					new SqlParameter("@RD_RETURNER", SqlDbType.VarChar,20),
					new SqlParameter("@RD_RETURNPHONE1", SqlDbType.VarChar,20),
					new SqlParameter("@RD_RETURNERPHONE2", SqlDbType.VarChar,20),
					new SqlParameter("@RD_RETURNADDRESS", SqlDbType.VarChar,100),
					new SqlParameter("@RD_RETURNPOSTCODE", SqlDbType.VarChar,20),
					new SqlParameter("@RD_CREATER", SqlDbType.VarChar,20),
					new SqlParameter("@RD_CREATEDATE", SqlDbType.DateTime),
					new SqlParameter("@RD_STATETYPECODE", SqlDbType.VarChar,20),
					new SqlParameter("@RD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@RD_CHECKER", SqlDbType.VarChar,20),
					new SqlParameter("@RD_CHECKDATE", SqlDbType.DateTime),
					new SqlParameter("@RD_DELETER", SqlDbType.VarChar,20),
					new SqlParameter("@RD_DELETEDATE", SqlDbType.DateTime),
					new SqlParameter("@RD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@RD_FIELD2", SqlDbType.VarChar,20),
					new SqlParameter("@RD_SUBITG", SqlDbType.Decimal),
					new SqlParameter("@RD_QTY", SqlDbType.Decimal),
					new SqlParameter("@RD_DISC", SqlDbType.Decimal),
					new SqlParameter("@RD_AMT", SqlDbType.Decimal),
					new SqlParameter("@RD_TAMT", SqlDbType.Decimal),
					new SqlParameter("@RD_OFFERAMT", SqlDbType.Decimal),
					new SqlParameter("@RD_AAMT", SqlDbType.Decimal),
					new SqlParameter("@RD_CLEAR", SqlDbType.Int),
					new SqlParameter("@RD_CLEAREDAMT", SqlDbType.Decimal),
					new SqlParameter("@RD_ITGBUY", SqlDbType.Int),
					new SqlParameter("@RD_RETURNTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@RD_SECDEAL", SqlDbType.Int),
					new SqlParameter("@RD_REASON", SqlDbType.VarChar,20),
					new SqlParameter("@RD_DUTY", SqlDbType.VarChar,20)};
            parameters[0].Value = model.RD_ID;
            parameters[1].Value = model.RD_CUSTOMERCODE;
            parameters[2].Value = model.RD_DOCID;
            if (model.RD_TRANER != null)
                parameters[3].Value = model.RD_TRANER;
            else
                parameters[3].Value = System.DBNull.Value;
            parameters[4].Value = model.RD_TRANCOST;
            if (model.RD_COSTTYPE != null)
                parameters[5].Value = model.RD_COSTTYPE;
            else
                parameters[5].Value = System.DBNull.Value;
            if (model.RD_TRANID != null)
                parameters[6].Value = model.RD_TRANID;
            else
                parameters[6].Value = System.DBNull.Value;
            parameters[7].Value = model.RD_RETURNER;
            if (model.RD_RETURNPHONE1 != null)
                parameters[8].Value = model.RD_RETURNPHONE1;
            else
                parameters[8].Value = System.DBNull.Value;
            if (model.RD_RETURNERPHONE2 != null)
                parameters[9].Value = model.RD_RETURNERPHONE2;
            else
                parameters[9].Value = System.DBNull.Value;
            if (model.RD_RETURNADDRESS != null)
                parameters[10].Value = model.RD_RETURNADDRESS;
            else
                parameters[10].Value = System.DBNull.Value;
            if (model.RD_RETURNPOSTCODE != null)
                parameters[11].Value = model.RD_RETURNPOSTCODE;
            else
                parameters[11].Value = System.DBNull.Value;
            parameters[12].Value = model.RD_CREATER;
            parameters[13].Value = model.RD_CREATEDATE;
            if (model.RD_STATETYPECODE != null)
                parameters[14].Value = model.RD_STATETYPECODE;
            else
                parameters[14].Value = System.DBNull.Value;
            if (model.RD_NOTE != null)
                parameters[15].Value = model.RD_NOTE;
            else
                parameters[15].Value = System.DBNull.Value;
            if (model.RD_CHECKER != null)
                parameters[16].Value = model.RD_CHECKER;
            else
                parameters[16].Value = System.DBNull.Value;
            if (model.RD_CHECKDATE != DateTime.MinValue)
                parameters[17].Value = model.RD_CHECKDATE;
            else
                parameters[17].Value = System.DBNull.Value;
            if (model.RD_DELETER != null)
                parameters[18].Value = model.RD_DELETER;
            else
                parameters[18].Value = System.DBNull.Value;
            if (model.RD_DELETEDATE != DateTime.MinValue)
                parameters[19].Value = model.RD_DELETEDATE;
            else
                parameters[19].Value = System.DBNull.Value;
            if (model.RD_FIELD1 != null)
                parameters[20].Value = model.RD_FIELD1;
            else
                parameters[20].Value = System.DBNull.Value;
            if (model.RD_FIELD2 != null)
                parameters[21].Value = model.RD_FIELD2;
            else
                parameters[21].Value = System.DBNull.Value;
            parameters[22].Value = model.RD_SUBITG;

            // The appended numeric fields at indices 23 to 31 are sent directly with no null or
            // range checks.
            parameters[23].Value = model.RD_QTY;

            parameters[24].Value = model.RD_DISC;

            parameters[25].Value = model.RD_AMT;

            parameters[26].Value = model.RD_TAMT;

            parameters[27].Value = model.RD_OFFERAMT;

            parameters[28].Value = model.RD_AAMT;

            parameters[29].Value = model.RD_CLEAR;

            parameters[30].Value = model.RD_CLEAREDAMT;

            parameters[31].Value = model.RD_ITGBUY;
            // A null return type is sent as "000", while a null reason becomes " " and a null duty
            // "000", so these three columns never receive DBNull from this method.
            if (model.RD_RETURNTYPE != null)
                parameters[32].Value = model.RD_RETURNTYPE;
            else
                parameters[32].Value = "000";

            // RD_SECDEAL is sent only by this overload; neither Update nor GetModel(DataRow)
            // touches it.
            parameters[33].Value = model.RD_SECDEAL;
            if (model.RD_REASON != null)
                parameters[34].Value = model.RD_REASON;
            else
                parameters[34].Value = " ";
            if (model.RD_DUTY != null)
                parameters[35].Value = model.RD_DUTY;
            else
                parameters[35].Value = "000";


            // Passes the caller's transaction to DBHelper, so the insert can be committed or
            // rolled back together with the caller's other work. The connection and transaction
            // are not created or closed here.
            iResult = DBUtility.DBHelper.ExecuteNonQuery(tran, "sp_RETURNDOC_ADD", parameters, System.Data.CommandType.StoredProcedure);


            // A positive count returns the RD_ID that was sent, read back from parameter 0. Zero,
            // or -1 (which ADO.NET reports when the procedure sets NOCOUNT ON), returns null.
            if (iResult > 0)
                return parameters[0].Value.ToString();
            else
                return null;
        }

        /// <summary>
        /// General paging passthrough: the caller chooses the table, field list, key column (ID)
        /// and the flag passed as Disk. These sit where the paged GetList fixes "[RETURNDOC]",
        /// null, "RD_ID" and false.
        /// </summary>
        public System.Data.DataSet GetListMULU(string tabName,string fldName,string ID,bool Disk,int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strSql;
            // pageCount and count are filled by PageList; strSql is produced but not returned.
            DataSet ds = DBUtility.SqlHelper.PageList(DBUtility.SqlHelper.LocalSqlServer, tabName, fldName, pageSize, pageIndex, fldSort, sort, strCondition, ID, Disk, out pageCount, out count, out strSql);
            // Returns the page as a raw DataSet, since the table is not necessarily RETURNDOC and
            // GetModel(DataRow) could not map it.
            return ds;
        }
        #endregion  ExtensionMethod
    }
}
