/*
 * Maps payment-detail records between Model.PAYDETAIL objects and the PAYDETAIL table by filling
 * SqlParameter arrays and passing them to stored procedures through SqlHelper, or through DBHelper
 * when the caller supplies a SqlTransaction. The write methods fill parameters by array index and
 * read success from a count or scalar greater than zero. Add(model), the transactional Add and
 * Update also turn null strings and DateTime.MinValue dates into DBNull. Typed reads send the
 * first result table through GetList(DataSet), which converts each row with the private
 * GetModel(DataRow); the other queries return the procedure's DataSet unmapped. CheckRepeat alone
 * runs inline SQL on a connection it opens itself. The class declares no fields, so calls share no
 * state and can come in any order.
 */
using System;
using System.Data;
using System.Collections;
using DBUtility;
using System.Collections.Generic;
using System.Data.SqlClient;
using IDAL;
using Model;
using System.Text;

namespace SQLServerDAL
{
    /// <summary>
    /// 付款
    /// </summary>
    public class PAYDETAIL : IPAYDETAIL
    {
        #region Constructor
        public PAYDETAIL() { }
        #endregion

        #region Add
        /// <summary>
        /// Inserts one record through sp_PAYDETAIL_ADD on the LocalSqlServer connection and returns
        /// model.PD_ID when the out count is above zero, otherwise null. The returned id is the one
        /// the caller put on the model, so PD_ID must be set before the call.
        /// </summary>
        public string Add(Model.PAYDETAIL model)
        {
            int result;
            // The nineteen parameters below are assigned by position, so this order is the
            // contract: inserting or moving an entry shifts every later parameters[n] assignment
            // and sends values to the wrong procedure arguments.
            SqlParameter[] parameters = 
			{
					new SqlParameter("@PD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@PD_DETAILID", SqlDbType.VarChar,20),
					new SqlParameter("@PD_CHECK", SqlDbType.Int),
					new SqlParameter("@PD_CHECKER", SqlDbType.VarChar,20),
					new SqlParameter("@PD_CHECKDATE", SqlDbType.DateTime),
					new SqlParameter("@PD_PAYTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@PD_PAYAMT", SqlDbType.Decimal),
					new SqlParameter("@PD_PAYDATE", SqlDbType.DateTime),
					new SqlParameter("@PD_DEALID", SqlDbType.VarChar,100),
					new SqlParameter("@PD_DEALDATE", SqlDbType.DateTime),
					new SqlParameter("@PD_ACCOUNT", SqlDbType.VarChar,100),
					new SqlParameter("@PD_GET", SqlDbType.Int),
					new SqlParameter("@PD_GETAMT", SqlDbType.Decimal),
					new SqlParameter("@PD_GETDATE", SqlDbType.DateTime),
					new SqlParameter("@PD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@PD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@PD_FIELD2", SqlDbType.VarChar,20),
					new SqlParameter("@PD_DTCODE", SqlDbType.VarChar,20),
					new SqlParameter("@PD_HRAMT", SqlDbType.Decimal)};
            parameters[0].Value = model.PD_ID;
            parameters[1].Value = model.PD_DETAILID;
            parameters[2].Value = model.PD_CHECK;
            // Optional string fields are sent as DBNull when null, so the column is written as SQL
            // NULL instead of the call failing with a parameter that has no value.
            if (model.PD_CHECKER != null)
                parameters[3].Value = model.PD_CHECKER;
            else
                parameters[3].Value = DBNull.Value;
            // DateTime.MinValue is the model's marker for no date: a PD_CHECKDATE left at
            // default(DateTime) is sent as DBNull, because that value lies below the range of SQL
            // Server's datetime type.
            if (model.PD_CHECKDATE != DateTime.MinValue)
                parameters[4].Value = model.PD_CHECKDATE;
            else
                parameters[4].Value = DBNull.Value;
            // PD_PAYTYPE, PD_PAYAMT and PD_PAYDATE go through with no null or MinValue guard, so
            // callers must fill them before calling.
            parameters[5].Value = model.PD_PAYTYPE;
            parameters[6].Value = model.PD_PAYAMT;
            parameters[7].Value = model.PD_PAYDATE;
            if (model.PD_DEALID != null)
                parameters[8].Value = model.PD_DEALID;
            else
                parameters[8].Value = DBNull.Value;
            if (model.PD_DEALDATE != DateTime.MinValue)
                parameters[9].Value = model.PD_DEALDATE;
            else
                parameters[9].Value = DBNull.Value;
            if (model.PD_ACCOUNT != null)
                parameters[10].Value = model.PD_ACCOUNT;
            else
                parameters[10].Value = DBNull.Value;
            // PD_GET and PD_GETAMT pass through unguarded, so whatever the model holds, including
            // zero, is what gets stored.
            parameters[11].Value = model.PD_GET;
            parameters[12].Value = model.PD_GETAMT;
            if (model.PD_GETDATE != DateTime.MinValue)
                parameters[13].Value = model.PD_GETDATE;
            else
                parameters[13].Value = DBNull.Value;
            if (model.PD_NOTE != null)
                parameters[14].Value = model.PD_NOTE;
            else
                parameters[14].Value = DBNull.Value;
            if (model.PD_FIELD1 != null)
                parameters[15].Value = model.PD_FIELD1;
            else
                parameters[15].Value = DBNull.Value;
            if (model.PD_FIELD2 != null)
                parameters[16].Value = model.PD_FIELD2;
            else
                parameters[16].Value = DBNull.Value;
            parameters[17].Value = model.PD_DTCODE;
            parameters[18].Value = model.PD_HRAMT;

            // RunProcedure reports through its out argument, and only a value above zero counts as
            // success. For example, 1 returns the id and 0 returns null.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PAYDETAIL_ADD", parameters, out result);
            if (result > 0)
            {
                return model.PD_ID;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 添付款周转
        /// </summary>
        public string Add(Model.PAYDETAIL model, SqlTransaction tran)
        {
            // Uses the same mapping as Add(model), but runs sp_PAYDETAIL_ADD through DBHelper on
            // the caller's transaction. The insert therefore commits or rolls back with the
            // caller's other work, and the caller owns the transaction and its connection.
            int result;
            // Must stay identical, index for index, to the arrays in Add(model) and Update,
            // because the assignments below copy the same positions.
            SqlParameter[] parameters = 
			{
					new SqlParameter("@PD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@PD_DETAILID", SqlDbType.VarChar,20),
					new SqlParameter("@PD_CHECK", SqlDbType.Int),
					new SqlParameter("@PD_CHECKER", SqlDbType.VarChar,20),
					new SqlParameter("@PD_CHECKDATE", SqlDbType.DateTime),
					new SqlParameter("@PD_PAYTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@PD_PAYAMT", SqlDbType.Decimal),
					new SqlParameter("@PD_PAYDATE", SqlDbType.DateTime),
					new SqlParameter("@PD_DEALID", SqlDbType.VarChar,100),
					new SqlParameter("@PD_DEALDATE", SqlDbType.DateTime),
					new SqlParameter("@PD_ACCOUNT", SqlDbType.VarChar,100),
					new SqlParameter("@PD_GET", SqlDbType.Int),
					new SqlParameter("@PD_GETAMT", SqlDbType.Decimal),
					new SqlParameter("@PD_GETDATE", SqlDbType.DateTime),
					new SqlParameter("@PD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@PD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@PD_FIELD2", SqlDbType.VarChar,20),
					new SqlParameter("@PD_DTCODE", SqlDbType.VarChar,20),
					new SqlParameter("@PD_HRAMT", SqlDbType.Decimal)};
            parameters[0].Value = model.PD_ID;
            parameters[1].Value = model.PD_DETAILID;
            parameters[2].Value = model.PD_CHECK;
            if (model.PD_CHECKER != null)
                parameters[3].Value = model.PD_CHECKER;
            else
                parameters[3].Value = DBNull.Value;
            if (model.PD_CHECKDATE != DateTime.MinValue)
                parameters[4].Value = model.PD_CHECKDATE;
            else
                parameters[4].Value = DBNull.Value;
            parameters[5].Value = model.PD_PAYTYPE;
            parameters[6].Value = model.PD_PAYAMT;
            parameters[7].Value = model.PD_PAYDATE;
            if (model.PD_DEALID != null)
                parameters[8].Value = model.PD_DEALID;
            else
                parameters[8].Value = DBNull.Value;
            if (model.PD_DEALDATE != DateTime.MinValue)
                parameters[9].Value = model.PD_DEALDATE;
            else
                parameters[9].Value = DBNull.Value;
            if (model.PD_ACCOUNT != null)
                parameters[10].Value = model.PD_ACCOUNT;
            else
                parameters[10].Value = DBNull.Value;
            parameters[11].Value = model.PD_GET;
            parameters[12].Value = model.PD_GETAMT;
            if (model.PD_GETDATE != DateTime.MinValue)
                parameters[13].Value = model.PD_GETDATE;
            else
                parameters[13].Value = DBNull.Value;
            if (model.PD_NOTE != null)
                parameters[14].Value = model.PD_NOTE;
            else
                parameters[14].Value = DBNull.Value;
            if (model.PD_FIELD1 != null)
                parameters[15].Value = model.PD_FIELD1;
            else
                parameters[15].Value = DBNull.Value;
            if (model.PD_FIELD2 != null)
                parameters[16].Value = model.PD_FIELD2;
            else
                parameters[16].Value = DBNull.Value;
            parameters[17].Value = model.PD_DTCODE;
            parameters[18].Value = model.PD_HRAMT;
            // The return value of ExecuteNonQuery takes the place of the out count here, and it
            // must be above zero for PD_ID to come back.
            result = DBHelper.ExecuteNonQuery(tran, "sp_PAYDETAIL_ADD", parameters, CommandType.StoredProcedure);
            if (result > 0)
            {
                return model.PD_ID;
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region Update
        /// <summary>
        /// Sends the same nineteen fields to sp_PAYDETAIL_Update as Add does, with the same
        /// null-to-DBNull and MinValue-to-DBNull rules. A field left null or at MinValue on the
        /// model is therefore passed as NULL.
        /// </summary>
        public bool Update(Model.PAYDETAIL model)
        {
            int result;
            SqlParameter[] parameters = 
			{
					new SqlParameter("@PD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@PD_DETAILID", SqlDbType.VarChar,20),
					new SqlParameter("@PD_CHECK", SqlDbType.Int),
					new SqlParameter("@PD_CHECKER", SqlDbType.VarChar,20),
					new SqlParameter("@PD_CHECKDATE", SqlDbType.DateTime),
					new SqlParameter("@PD_PAYTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@PD_PAYAMT", SqlDbType.Decimal),
					new SqlParameter("@PD_PAYDATE", SqlDbType.DateTime),
					new SqlParameter("@PD_DEALID", SqlDbType.VarChar,100),
					new SqlParameter("@PD_DEALDATE", SqlDbType.DateTime),
					new SqlParameter("@PD_ACCOUNT", SqlDbType.VarChar,100),
					new SqlParameter("@PD_GET", SqlDbType.Int),
					new SqlParameter("@PD_GETAMT", SqlDbType.Decimal),
					new SqlParameter("@PD_GETDATE", SqlDbType.DateTime),
					new SqlParameter("@PD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@PD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@PD_FIELD2", SqlDbType.VarChar,20),
					new SqlParameter("@PD_DTCODE", SqlDbType.VarChar,20),
					new SqlParameter("@PD_HRAMT", SqlDbType.Decimal)};
            // The positions here must match the parameter array above, exactly as in the two Add
            // overloads.
            parameters[0].Value = model.PD_ID;
            parameters[1].Value = model.PD_DETAILID;
            parameters[2].Value = model.PD_CHECK;
            if (model.PD_CHECKER != null)
                parameters[3].Value = model.PD_CHECKER;
            else
                parameters[3].Value = DBNull.Value;
            if (model.PD_CHECKDATE != DateTime.MinValue)
                parameters[4].Value = model.PD_CHECKDATE;
            else
                parameters[4].Value = DBNull.Value;
            parameters[5].Value = model.PD_PAYTYPE;
            parameters[6].Value = model.PD_PAYAMT;
            parameters[7].Value = model.PD_PAYDATE;
            if (model.PD_DEALID != null)
                parameters[8].Value = model.PD_DEALID;
            else
                parameters[8].Value = DBNull.Value;
            if (model.PD_DEALDATE != DateTime.MinValue)
                parameters[9].Value = model.PD_DEALDATE;
            else
                parameters[9].Value = DBNull.Value;
            if (model.PD_ACCOUNT != null)
                parameters[10].Value = model.PD_ACCOUNT;
            else
                parameters[10].Value = DBNull.Value;
            parameters[11].Value = model.PD_GET;
            parameters[12].Value = model.PD_GETAMT;
            if (model.PD_GETDATE != DateTime.MinValue)
                parameters[13].Value = model.PD_GETDATE;
            else
                parameters[13].Value = DBNull.Value;
            if (model.PD_NOTE != null)
                parameters[14].Value = model.PD_NOTE;
            else
                parameters[14].Value = DBNull.Value;
            if (model.PD_FIELD1 != null)
                parameters[15].Value = model.PD_FIELD1;
            else
                parameters[15].Value = DBNull.Value;
            if (model.PD_FIELD2 != null)
                parameters[16].Value = model.PD_FIELD2;
            else
                parameters[16].Value = DBNull.Value;
            parameters[17].Value = model.PD_DTCODE;
            parameters[18].Value = model.PD_HRAMT;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PAYDETAIL_Update", parameters, out result);
            // The out count alone decides the result: 1 gives true, 0 gives false.
            return result > 0 ? true : false;
        }
        #endregion

        #region Delete
        /// <summary>
        /// Deletes by PD_ID alone, whereas GetModel needs both PD_ID and a detail id. The call
        /// counts as successful when the scalar returned for sp_PAYDETAIL_Delete is greater than
        /// zero.
        /// </summary>
        public bool Delete(string PD_ID)
        {
            SqlParameter[] parameters = { 
											new SqlParameter("@PD_ID",SqlDbType.VarChar,20) 
										};
            parameters[0].Value = PD_ID;
            return SqlHelper.RunProcedureExecuteScalar(SqlHelper.LocalSqlServer, "sp_PAYDETAIL_Delete", parameters) > 0 ? true : false;

        }
        #endregion

        #region Exists
        /// <summary>
        /// Unlike the other calls, this result comes from the return value of RunProcedure compared
        /// with exactly 1, and the out count in result is never read.
        /// </summary>
        public bool Exists(string PD_ID)
        {
            int result;
            SqlParameter[] parameters = { 
											new SqlParameter("@PD_ID",SqlDbType.VarChar,20) 
										};
            parameters[0].Value = PD_ID;
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PAYDETAIL_Exists", parameters, out result) == 1;
        }
        #endregion

        #region GetModel
        /// <summary>
        /// Looks up one record by both PD_ID and PD_DETAILID. If several rows come back only the
        /// first is mapped, and no rows gives null.
        /// </summary>
        public Model.PAYDETAIL GetModel(string PD_ID, string detailid)
        {
            SqlParameter[] parameters = 
			{ 
				new SqlParameter("@PD_ID",SqlDbType.VarChar,20),
                new SqlParameter("@PD_DETAILID",SqlDbType.VarChar,20)
			};
            parameters[0].Value = PD_ID;
            parameters[1].Value = detailid;
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PAYDETAIL_GetModel", parameters, "ds");
            // The DataSet must contain at least one table, and an empty first table is the
            // not-found case.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow r = ds.Tables[0].Rows[0];
                return GetModel(r);
            }
            return null;
        }
        #endregion

        #region GetList
        /// <summary>
        /// An empty parameter array is passed because sp_PAYDETAIL_GetList is called without
        /// arguments, and every row it returns is mapped.
        /// </summary>
        public IList<Model.PAYDETAIL> GetList()
        {
            SqlParameter[] parameters = new SqlParameter[]
            {};
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PAYDETAIL_GetList", parameters, "ds");
            return GetList(ds);
        }
        /// <summary>
        /// The where argument goes in as a single VarChar(20) parameter value and is not joined
        /// into SQL text, so the procedure decides how it is matched. Its declared size is 20
        /// characters.
        /// </summary>
        public IList<Model.PAYDETAIL> GetPayDetailById(string where)
        {
            SqlParameter[] sqlparams ={
                                          SqlHelper.MakeInParam("@where",SqlDbType.VarChar,20,where)
                                      };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_PAYDETAIL_GetPayDetailById", sqlparams, "tblPayDetails");
            return GetList(ds);
        }
        /// <summary>
        /// Hands paging to SqlHelper.PageList over the [PAYDETAIL] table with PD_ID as the key
        /// column. pageSize, pageIndex, fldSort, sort and strCondition are forwarded unchanged,
        /// pageCount and count come back through the out arguments, and the strTables output is
        /// dropped.
        /// </summary>
        public IList<Model.PAYDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strTables;
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[PAYDETAIL]", null, pageSize, pageIndex, fldSort, sort, strCondition, "PD_ID", false, out  pageCount, out count, out strTables);
            return GetList(ds);
        }
        #endregion

        #region GetList
        /// <summary>
        /// Copies each column of a PAYDETAIL row into a new model through SqlHelper's typed
        /// readers. The row must contain all nineteen column names, because the DataRow indexer
        /// throws on a missing column.
        /// </summary>
        private Model.PAYDETAIL GetModel(DataRow r)
        {
            Model.PAYDETAIL model = new Model.PAYDETAIL();
            model.PD_ID = SqlHelper.GetString(r["PD_ID"]);
            model.PD_DETAILID = SqlHelper.GetString(r["PD_DETAILID"]);
            model.PD_CHECK = SqlHelper.GetInt(r["PD_CHECK"]);
            model.PD_CHECKER = SqlHelper.GetString(r["PD_CHECKER"]);
            model.PD_CHECKDATE = SqlHelper.GetDateTime(r["PD_CHECKDATE"]);
            model.PD_PAYTYPE = SqlHelper.GetString(r["PD_PAYTYPE"]);
            model.PD_PAYAMT = SqlHelper.GetDecimal(r["PD_PAYAMT"]);
            model.PD_PAYDATE = SqlHelper.GetDateTime(r["PD_PAYDATE"]);
            model.PD_DEALID = SqlHelper.GetString(r["PD_DEALID"]);
            model.PD_DEALDATE = SqlHelper.GetDateTime(r["PD_DEALDATE"]);
            model.PD_ACCOUNT = SqlHelper.GetString(r["PD_ACCOUNT"]);
            model.PD_GET = SqlHelper.GetInt(r["PD_GET"]);
            model.PD_GETAMT = SqlHelper.GetDecimal(r["PD_GETAMT"]);
            model.PD_GETDATE = SqlHelper.GetDateTime(r["PD_GETDATE"]);
            model.PD_NOTE = SqlHelper.GetString(r["PD_NOTE"]);
            model.PD_FIELD1 = SqlHelper.GetString(r["PD_FIELD1"]);
            model.PD_FIELD2 = SqlHelper.GetString(r["PD_FIELD2"]);
            model.PD_DTCODE = SqlHelper.GetString(r["PD_DTCODE"]);
            model.PD_HRAMT = SqlHelper.GetDecimal(r["PD_HRAMT"]);
            return model;
        }

        /// <summary>
        /// 传入的DataSet第一个表必须是PAYDETAIL，从data获取List对象
        /// </summary>
        private IList<Model.PAYDETAIL> GetList(DataSet ds)
        {
            // Builds a new list on every call, so a first table with no rows gives an empty list,
            // never null.
            IList<Model.PAYDETAIL> result = new List<Model.PAYDETAIL>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                result.Add(GetModel(r));
            }
            return result;
        }
        #endregion


        /// <summary>
        /// Inserts a shorter payment record through sp_PAYDETAIL_ADDMX with nine parameters, using
        /// orderid as PD_ID. Unlike Add(model), this path does no DBNull conversion. It returns
        /// orderid when the out count is above zero, otherwise null.
        /// </summary>
        public string Add(string orderid, string zfdm, decimal zfje, string zfrq, string jyh, DateTime jyrq, string zhanghao, string bz)
        {
            int result;
            // The nine assignments that follow rely on these positions just as the longer overload
            // does.
            SqlParameter[] parameters = 
			{
				new SqlParameter("@PD_ID", SqlDbType.VarChar,20),
				new SqlParameter("@PD_PAYTYPE", SqlDbType.VarChar,20),
				new SqlParameter("@PD_PAYAMT", SqlDbType.Decimal),
				new SqlParameter("@PD_PAYDATE", SqlDbType.DateTime),
				new SqlParameter("@PD_DEALID", SqlDbType.VarChar,100),
				new SqlParameter("@PD_DEALDATE", SqlDbType.DateTime),
				new SqlParameter("@PD_ACCOUNT", SqlDbType.VarChar,100),
				new SqlParameter("@PD_NOTE", SqlDbType.VarChar,200),
				new SqlParameter("@PD_DTCODE", SqlDbType.VarChar,20)};

            parameters[0].Value = orderid;
            parameters[1].Value = zfdm;
            parameters[2].Value = zfje;
            parameters[3].Value = jyrq;
            parameters[4].Value = jyh;
            parameters[5].Value = jyrq;
            parameters[6].Value = zhanghao;
            parameters[7].Value = bz;
            parameters[8].Value = zfrq;

            SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_PAYDETAIL_ADDMX", parameters, out result);

            if (result > 0)
            {
                return orderid;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Returns the DataSet from P_Order_GetProductZFMX for one order id without mapping it to
        /// models.
        /// </summary>
        public DataSet P_Order_GetProductZFMX(string orderid)
        {
            SqlParameter[] pamares ={
                                       new SqlParameter("@orderid",SqlDbType.VarChar,20)
                                   };
            pamares[0].Value = orderid;
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "P_Order_GetProductZFMX", pamares, "ds");
        }

        public bool P_Order_DeleteProductZFMX(string orderid, string od_detailid)
        {
            SqlParameter[] parameters ={SqlHelper.MakeInParam("@od_id",SqlDbType.VarChar ,20,orderid),
                                      SqlHelper.MakeInParam("@od_detailid",SqlDbType.VarChar ,20,od_detailid)};

            return SqlHelper.RunProcedureExecuteScalar(SqlHelper.LocalSqlServer, "P_Order_DeleteProductZFMX", parameters) > 0 ? true : false;
        }

        /// <summary>
        /// Updates one payment line, identified by orderid and od_detailid, through
        /// P_Order_UpdateProductZFMX. Unlike Update(model), it sends nine fields, takes both dates
        /// as DateTime arguments and judges success by a scalar above zero, not an out count.
        /// </summary>
        public bool P_Order_UpdateProductZFMX(string orderid, string od_detailid, string zfdm, decimal zfje, DateTime zfrq, string jyh, DateTime jyrq, string zhanghao, string bz)
        {
            SqlParameter[] parameters = 
			{
				new SqlParameter("@PD_ID", SqlDbType.VarChar,20),
				new SqlParameter("@PD_DETAILID", SqlDbType.VarChar,20),
				new SqlParameter("@PD_PAYTYPE", SqlDbType.VarChar,20),
				new SqlParameter("@PD_PAYAMT", SqlDbType.Decimal),
				new SqlParameter("@PD_PAYDATE", SqlDbType.DateTime),
				new SqlParameter("@PD_DEALID", SqlDbType.VarChar,100),
				new SqlParameter("@PD_DEALDATE", SqlDbType.DateTime),
				new SqlParameter("@PD_ACCOUNT", SqlDbType.VarChar,100),
				new SqlParameter("@PD_NOTE", SqlDbType.VarChar,200)};
            // The nine positional assignments must follow the array above, so @PD_ID gets orderid
            // and @PD_DETAILID gets od_detailid.
            parameters[0].Value = orderid;
            parameters[1].Value = od_detailid;
            parameters[2].Value = zfdm;
            parameters[3].Value = zfje;
            parameters[4].Value = zfrq;
            parameters[5].Value = jyh;
            parameters[6].Value = jyrq;
            parameters[7].Value = zhanghao;
            parameters[8].Value = bz;

            return SqlHelper.RunProcedureExecuteScalar(SqlHelper.LocalSqlServer, "P_Order_UpdateProductZFMX", parameters) > 0 ? true : false;
        }

        /// <summary>
        /// 根据周转单编号和付款类型得到付款记录
        /// </summary>
        /// <param name="code">周转单编号</param>
        /// <param name="type">付款类型（不传即全部）</param>
        /// <returns>付款记录DataSet(tblPayDetail)</returns>
        public DataSet GetPayDetailByDetailIdAndDtType(string code, string type)
        {
            // code is bound to @PD_ID and type to @type, both as VarChar(20) parameters built by
            // MakeInParam.
            SqlParameter[] sqlparams ={SqlHelper.MakeInParam("@PD_ID", SqlDbType.VarChar, 20, code),
                                      SqlHelper.MakeInParam("@type", SqlDbType.VarChar, 20, type)};
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_PAYDETAIL_GetPayDetailByDetailIdAndDtType", sqlparams, "tblPayDetail");
        }
        /// <summary>
        /// 根据交易号得到付款记录
        /// </summary>
        /// <param name="dealId">交易号</param>
        /// <returns>付款记录DataSet(tblPayDetail)</returns>
        public DataSet GetPayDetailByDealId(string dealId)
        {
            // The deal id is declared VarChar(8000), wider than the 100 used for PD_DEALID in the
            // write methods.
            SqlParameter[] sqlparams ={
                                          SqlHelper.MakeInParam("@dealId",SqlDbType.VarChar,8000,dealId)
                                      };

            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_PATDETAIL_GetPayDetailByDealID", sqlparams, "tblPayDetail");
        }
        /// <summary>
        /// 根据订单编号得到付款明细数据
        /// </summary>
        /// <param name="id">订单编号</param>
        /// <returns>付款记录DataSet(tblPayDetail) </returns>
        public DataSet GetNotGetPayDetailByOrderId(string id)
        {

            // Takes a single order id as VarChar(20) and returns the procedure's rows as an
            // unmapped DataSet named tblPayDetail.
            SqlParameter[] sqlparams ={
                                          SqlHelper.MakeInParam("@id",SqlDbType.VarChar,20,id)
                                      };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_PAYDETAIL_GetNotGetPayDetailByOrderId", sqlparams, "tblPayDetail");
        }


        /// <summary>
        /// Returns a DataSet, not a number, so callers read the result themselves from the table
        /// named tblRecordCount.
        /// </summary>
        public DataSet GetRecordCount(string id)
        {
            SqlParameter[] sqlparams ={
                                          SqlHelper.MakeInParam("@id",SqlDbType.VarChar,20,id)
                                      };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_PAYDETAIL_GetRecordCountByIdAndDtcode", sqlparams, "tblRecordCount");
        }

        /// <summary>
        /// Asks a different procedure from GetRecordCount but reuses the tblRecordCount table name,
        /// so callers that look tables up by name must use that name here too.
        /// </summary>
        public DataSet GetMaxDetailId(string id)
        {
            SqlParameter[] sqlparams ={
                                          SqlHelper.MakeInParam("@id",SqlDbType.VarChar,20,id)
                                      };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_PAYDETAIL_GetMaxDetailIdByIdAndDtcode", sqlparams, "tblRecordCount");
        }

        /// <summary>
        /// 根据付款类型查询所有与交易帐相符的交易记录
        /// </summary>
        /// <param name="type">付款类型</param>
        /// <param name="dealId">交易帐号</param>
        public DataSet GetPayDetailByPayTypeAndDealId(string type, string dealId)
        {
            // The 100-character width of @dealId matches the PD_DEALID width used by Add and
            // Update.
            SqlParameter[] sqlparams = { 
                                           SqlHelper.MakeInParam("@type",SqlDbType.VarChar,20,type),
                                           SqlHelper.MakeInParam("@dealId",SqlDbType.VarChar,100,dealId)
                                       };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_PAYDETAIL_GetPayDetailByPayTypeAndDealId", sqlparams, "tblPayDetails");
        }

        /// <summary>
        /// 获取订单汇款明细
        /// </summary>
        /// <param name="orderId">订单号</param>
        public DataSet GetOrderPayDetailByOrderId(string orderId)
        {
            SqlParameter[] sqlparams ={
                                          SqlHelper.MakeInParam("@orderid",SqlDbType.VarChar,20,orderId)
                                      };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "P_Order_GetOrderPayDetailByOrderId", sqlparams, "tblPayDetail");
        }

        /// <summary>
        /// Forwards a type and three caller-built condition strings, each declared VarChar(8000),
        /// to SP_PayDetailsStatistics. This method does no checking of its own, so what the strings
        /// must contain is decided by the procedure.
        /// </summary>
        public DataSet GetPayDetailsStatistics(string type, string orderDocWhere, string returnDocWhere, string remittanceWhere)
        {
            
            SqlParameter[] sqlparams =  
            {
                SqlHelper.MakeInParam("@type",SqlDbType.VarChar,20,type),
                SqlHelper.MakeInParam("@orderDocWhere",SqlDbType.VarChar,8000,orderDocWhere),
                SqlHelper.MakeInParam("@returnDocWhere",SqlDbType.VarChar,8000,returnDocWhere),
                SqlHelper.MakeInParam("@remittanceWhere",SqlDbType.VarChar,8000,remittanceWhere)
            };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_PayDetailsStatistics", sqlparams, "tblPayDetail");
        }
        /// <summary>
        /// 按照订单id和付款方式获取详细
        /// </summary>
        public DataSet GetPayDetailsByOrderIdAndPayType(string orderId, string payType)
        {
            // Both order id and payment type are sent as VarChar(20), and the procedure's rows
            // come back unmapped in tblPayDetail.
            SqlParameter[] para ={
                                     SqlHelper.MakeInParam("@orderId",SqlDbType.VarChar,20,orderId),
                                     SqlHelper.MakeInParam("@payType",SqlDbType.VarChar,20,payType)
                                 };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_PAYDETAIL_GetPayDetailsByOrderIdAndPayType", para, "tblPayDetail");
        }

        public DataSet GetPayDetailsByOrderId(string orderId)
        {
            SqlParameter[] para ={
                                     SqlHelper.MakeInParam("@orderid",SqlDbType.VarChar,20,orderId)                                     
                                 };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "P_GetOrderPayDetailByOrderId", para, "tblPayDetail");
        }

        /// <summary>
        /// 检查汇款记录是否重复
        /// </summary>
        /// <param name="dealNo">交易号</param>
        /// <param name="payType">付款类型</param>
        public bool CheckRepeat(string dealNo, string payType,string orderId)
        {
            // Counts payments that have the same deal id and payment type, belong to orders with
            // ORDER_DELETE=0, and carry a PD_ID different from orderId. Any count above zero makes
            // the method return true.
            bool bl = false;
            // The inner join drops payments with no matching ORDERDOC row. The NOT IN list holds
            // one parameter, so it excludes only the PD_ID equal to the whole orderId value.
            string sql = "select count(*) from PAYDETAIL inner join ORDERDOC on ORDER_ID=PD_ID where ORDER_DELETE=0 and PD_DEALID=@dealNo and PD_PAYTYPE=@payType and PD_ID not in(@orderId)";

            // Opens its own connection instead of going through SqlHelper, and the using blocks
            // dispose the command and close the connection even if ExecuteScalar throws.
            using (SqlConnection conn = new SqlConnection(SqlHelper.LocalSqlServer))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                // A parameter whose Value is C# null counts as not supplied and makes the command
                // fail, so null arguments are sent as empty strings and the query still runs.
                cmd.Parameters.Add("@dealNo", SqlDbType.VarChar).Value = dealNo ?? string.Empty;
                cmd.Parameters.Add("@payType", SqlDbType.VarChar).Value = payType ?? string.Empty;
                cmd.Parameters.Add("@orderId", SqlDbType.VarChar).Value = orderId ?? string.Empty;
                conn.Open();
                // count(*) with no GROUP BY returns exactly one row, so ExecuteScalar always
                // yields a number. For example, two matching rows from other live orders give 2,
                // which sets bl to true.
                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                {
                    bl = true;
                }
            }

            return bl;

        }
    }
}
