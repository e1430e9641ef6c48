/*
 * Moves CashWithdrawDocDetails model objects to and from SQL Server, mostly through stored
 * procedures run against SqlHelper.LocalSqlServer. Add and Update copy every model property into a
 * typed SqlParameter array, sending null strings and DateTime.MinValue dates as DBNull; Delete,
 * Exists and GetModel pass only Doc_ID. Read results come back as a DataSet, and each row of its
 * first table is turned into a model by the private GetModel(DataRow), which GetList(DataSet)
 * calls once per row. The paged list queries the table through SqlHelper.PageList instead of a
 * procedure, and the custom lookups at the end return the raw DataSet unmapped. The class has no
 * fields, so nothing is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using IDAL;
namespace SQLServerDAL
{
    /// <summary>
    /// 数据访问类:CashWithdrawDocDetails
    /// </summary>
    public class CashWithdrawDocDetails : ICashWithdrawDocDetails
    {
        /// <summary>
        /// Nothing to set up: each method builds its own parameters and reads
        /// SqlHelper.LocalSqlServer on every call.
        /// </summary>
        public CashWithdrawDocDetails()
        { }
		#region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.CashWithdrawDocDetails model)
        {
            // Filled through RunProcedure's out argument; it is the only success signal this
            // method checks.
            int rows;
            // The index assignments below depend on these positions, so adding or moving an entry
            // means renumbering every later assignment. In Add the three amount parameters come
            // last, at indexes 18 to 20.
            SqlParameter[] parameters = {
					new SqlParameter("@Doc_ID", SqlDbType.VarChar,20),
					new SqlParameter("@DD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@DD_CustomerID", SqlDbType.VarChar,20),
					new SqlParameter("@DD_Type", SqlDbType.VarChar,20),
					new SqlParameter("@DD_CashWithdrawType", SqlDbType.VarChar,20),
					new SqlParameter("@DD_ReceivingAccount", SqlDbType.VarChar,50),
					new SqlParameter("@DD_TransferDate", SqlDbType.DateTime),
					new SqlParameter("@DD_Description", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD1", SqlDbType.Int),
					new SqlParameter("@BYZD2", SqlDbType.Int),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD5", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD6", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD7", SqlDbType.DateTime),
					new SqlParameter("@BYZD8", SqlDbType.DateTime),
					new SqlParameter("@BYZD9", SqlDbType.Decimal),
					new SqlParameter("@BYZD10", SqlDbType.Decimal),
					new SqlParameter("@DD_ExpectedWithdrawAmount", SqlDbType.Decimal),
					new SqlParameter("@DD_ActualWithdrawAmount", SqlDbType.Decimal),
					new SqlParameter("@DD_CommissionCharge", SqlDbType.Decimal)};
            // Unlike the optional fields further down, the key and type fields are not turned into
            // DBNull when they are null.
            parameters[0].Value = model.Doc_ID;
            parameters[1].Value = model.DD_ID;
            parameters[2].Value = model.DD_CustomerID;
            parameters[3].Value = model.DD_Type;
            parameters[4].Value = model.DD_CashWithdrawType;
            parameters[5].Value = model.DD_ReceivingAccount;
            // DateTime.MinValue stands for "no date": a transfer date left at that value is sent
            // as DBNull, so the column is written as NULL instead of the minimum date.
            if (model.DD_TransferDate != DateTime.MinValue)
                parameters[6].Value = model.DD_TransferDate;
            else
                parameters[6].Value = DBNull.Value;
            // A null description becomes DBNull. An empty string is not null, so it is sent
            // unchanged.
            if (model.DD_Description != null)
                parameters[7].Value = model.DD_Description;
            else
                parameters[7].Value = DBNull.Value;
            // The int extras are assigned directly with no NULL mapping, so a zero is stored as
            // zero, not NULL.
            parameters[8].Value = model.BYZD1;
            parameters[9].Value = model.BYZD2;
            if (model.BYZD3 != null)
                parameters[10].Value = model.BYZD3;
            else
                parameters[10].Value = DBNull.Value;
            if (model.BYZD4 != null)
                parameters[11].Value = model.BYZD4;
            else
                parameters[11].Value = DBNull.Value;
            if (model.BYZD5 != null)
                parameters[12].Value = model.BYZD5;
            else
                parameters[12].Value = DBNull.Value;
            if (model.BYZD6 != null)
                parameters[13].Value = model.BYZD6;
            else
                parameters[13].Value = DBNull.Value;
            if (model.BYZD7 != DateTime.MinValue)
                parameters[14].Value = model.BYZD7;
            else
                parameters[14].Value = DBNull.Value;
            if (model.BYZD8 != DateTime.MinValue)
                parameters[15].Value = model.BYZD8;
            else
                parameters[15].Value = DBNull.Value;
            // The decimal extras and the three amounts are also sent as they are, so an amount of
            // 0 stays 0 in the row.
            parameters[16].Value = model.BYZD9;
            parameters[17].Value = model.BYZD10;
            parameters[18].Value = model.DD_ExpectedWithdrawAmount;
            parameters[19].Value = model.DD_ActualWithdrawAmount;
            parameters[20].Value = model.DD_CommissionCharge;

            // The parameter names above must match the procedure's declared parameters, because
            // the call binds them by name.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CashWithdrawDocDetails_ADD", parameters, out rows);
            // On success the method returns the Doc_ID the caller supplied, not a key produced by
            // the database. A rows value of zero or less gives null.
            if (rows > 0)
            {
                return model.Doc_ID;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.CashWithdrawDocDetails model)
        {
            // Works like Add: only the rows value reported by the procedure decides the result.
            int rows;
            // The fields are the same as in Add but the order is different. Here the amounts sit
            // at 6 to 8 and the optional fields move to 9 to 20, so index code copied between Add
            // and Update must be renumbered.
            SqlParameter[] parameters = {
					new SqlParameter("@Doc_ID", SqlDbType.VarChar,20),
					new SqlParameter("@DD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@DD_CustomerID", SqlDbType.VarChar,20),
					new SqlParameter("@DD_Type", SqlDbType.VarChar,20),
					new SqlParameter("@DD_CashWithdrawType", SqlDbType.VarChar,20),
					new SqlParameter("@DD_ReceivingAccount", SqlDbType.VarChar,50),
					new SqlParameter("@DD_ExpectedWithdrawAmount", SqlDbType.Decimal),
					new SqlParameter("@DD_ActualWithdrawAmount", SqlDbType.Decimal),
					new SqlParameter("@DD_CommissionCharge", SqlDbType.Decimal),					
					new SqlParameter("@DD_TransferDate", SqlDbType.DateTime),
					new SqlParameter("@DD_Description", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD1", SqlDbType.Int),
					new SqlParameter("@BYZD2", SqlDbType.Int),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,50),
					new SqlParameter("@BYZD5", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD6", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD7", SqlDbType.DateTime),
					new SqlParameter("@BYZD8", SqlDbType.DateTime),
					new SqlParameter("@BYZD9", SqlDbType.Decimal),
					new SqlParameter("@BYZD10", SqlDbType.Decimal)};
            parameters[0].Value = model.Doc_ID;
            parameters[1].Value = model.DD_ID;
            parameters[2].Value = model.DD_CustomerID;
            parameters[3].Value = model.DD_Type;
            parameters[4].Value = model.DD_CashWithdrawType;
            parameters[5].Value = model.DD_ReceivingAccount;
            parameters[6].Value = model.DD_ExpectedWithdrawAmount;
            parameters[7].Value = model.DD_ActualWithdrawAmount;
            parameters[8].Value = model.DD_CommissionCharge;            
            // Same rule as Add: DateTime.MinValue means no date and is sent as DBNull.
            if (model.DD_TransferDate != DateTime.MinValue)
                parameters[9].Value = model.DD_TransferDate;
            else
                parameters[9].Value = DBNull.Value;
            if (model.DD_Description != null)
                parameters[10].Value = model.DD_Description;
            else
                parameters[10].Value = DBNull.Value;
            parameters[11].Value = model.BYZD1;
            parameters[12].Value = model.BYZD2;
            if (model.BYZD3 != null)
                parameters[13].Value = model.BYZD3;
            else
                parameters[13].Value = DBNull.Value;
            if (model.BYZD4 != null)
                parameters[14].Value = model.BYZD4;
            else
                parameters[14].Value = DBNull.Value;
            if (model.BYZD5 != null)
                parameters[15].Value = model.BYZD5;
            else
                parameters[15].Value = DBNull.Value;
            if (model.BYZD6 != null)
                parameters[16].Value = model.BYZD6;
            else
                parameters[16].Value = DBNull.Value;
            if (model.BYZD7 != DateTime.MinValue)
                parameters[17].Value = model.BYZD7;
            else
                parameters[17].Value = DBNull.Value;
            if (model.BYZD8 != DateTime.MinValue)
                parameters[18].Value = model.BYZD8;
            else
                parameters[18].Value = DBNull.Value;
            parameters[19].Value = model.BYZD9;
            parameters[20].Value = model.BYZD10;

            // True only when rows is positive, so an update that touches no row returns false
            // rather than throwing.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CashWithdrawDocDetails_Update", parameters, out rows);
            return rows > 0;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string Doc_ID)
        {

            int rows;
            SqlParameter[] parameters = {
					new SqlParameter("@Doc_ID", SqlDbType.VarChar,20)			};
            // Doc_ID is the only value passed, so the procedure chooses what to delete by Doc_ID
            // alone.
            parameters[0].Value = Doc_ID;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CashWithdrawDocDetails_Delete", parameters, out rows);
            return rows > 0;
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string Doc_ID)
        {
            int rows;
            SqlParameter[] parameters = {
					new SqlParameter("@Doc_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = Doc_ID;
            // Unlike the other methods, this checks RunProcedure's return value, not rows. Only
            // exactly 1 counts as present, so a result of 0 or 2 both give false.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CashWithdrawDocDetails_Exists", parameters, out rows) == 1;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.CashWithdrawDocDetails GetModel(string Doc_ID)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@Doc_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = Doc_ID;

            // Only the first table of the result is read, and only its first row is mapped; any
            // further rows are ignored.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CashWithdrawDocDetails_GetModel", parameters, "ds");
            // An empty first table gives null, not an empty model, so callers must check before
            // using the result.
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
        /// 获得数据列表
        /// </summary>
        public IList<Model.CashWithdrawDocDetails> GetList()
        {
            // An empty parameter array, because this call passes no arguments to the list
            // procedure.
            SqlParameter[] parameters = { };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CashWithdrawDocDetails_GetList", parameters, "ds");
            return GetList(ds);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IList<Model.CashWithdrawDocDetails> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {

            string orderfld;
            // Pages over the table directly and passes Doc_ID as the key argument. PageList fills
            // pageCount and count for the caller, and the orderfld output is not used afterwards.
            DataSet ds =
                SqlHelper.PageList(SqlHelper.LocalSqlServer, "[CashWithdrawDocDetails]", null,
                                   pageSize, pageIndex, fldSort, sort, strCondition, "Doc_ID", false, out pageCount, out count, out orderfld);
            return GetList(ds);
        }
        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        private Model.CashWithdrawDocDetails GetModel(DataRow r)
        {
            // Every procedure or query mapped through this method must return all of these columns
            // by name, since the DataRow indexer throws when a column is missing. Each value is
            // converted through the SqlHelper Get helpers.
            Model.CashWithdrawDocDetails model = new Model.CashWithdrawDocDetails();
            model.Doc_ID = SqlHelper.GetString(r["Doc_ID"]);
            model.DD_ID = SqlHelper.GetString(r["DD_ID"]);
            model.DD_CustomerID = SqlHelper.GetString(r["DD_CustomerID"]);
            model.DD_Type = SqlHelper.GetString(r["DD_Type"]);
            model.DD_CashWithdrawType = SqlHelper.GetString(r["DD_CashWithdrawType"]);
            model.DD_ReceivingAccount = SqlHelper.GetString(r["DD_ReceivingAccount"]);
            model.DD_ExpectedWithdrawAmount = SqlHelper.GetDecimal(r["DD_ExpectedWithdrawAmount"]);
            model.DD_ActualWithdrawAmount = SqlHelper.GetDecimal(r["DD_ActualWithdrawAmount"]);
            model.DD_CommissionCharge = SqlHelper.GetDecimal(r["DD_CommissionCharge"]);
            // The dates read here are the same fields Add and Update send as DBNull when they
            // equal DateTime.MinValue.
            model.DD_TransferDate = SqlHelper.GetDateTime(r["DD_TransferDate"]);
            model.DD_Description = SqlHelper.GetString(r["DD_Description"]);
            model.BYZD1 = SqlHelper.GetInt(r["BYZD1"]);
            model.BYZD2 = SqlHelper.GetInt(r["BYZD2"]);
            model.BYZD3 = SqlHelper.GetString(r["BYZD3"]);
            model.BYZD4 = SqlHelper.GetString(r["BYZD4"]);
            model.BYZD5 = SqlHelper.GetString(r["BYZD5"]);
            model.BYZD6 = SqlHelper.GetString(r["BYZD6"]);
            model.BYZD7 = SqlHelper.GetDateTime(r["BYZD7"]);
            model.BYZD8 = SqlHelper.GetDateTime(r["BYZD8"]);
            model.BYZD9 = SqlHelper.GetDecimal(r["BYZD9"]);
            model.BYZD10 = SqlHelper.GetDecimal(r["BYZD10"]);
            return model;
        }
        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        private IList<Model.CashWithdrawDocDetails> GetList(DataSet ds)
        {
            // When the first table has no rows, the result is an empty list, not null.
            List<Model.CashWithdrawDocDetails> listR = new List<Model.CashWithdrawDocDetails>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                // Each row goes through the private GetModel(DataRow), so column-name rules there
                // apply to every list method.
                listR.Add(GetModel(r));
            }
            return listR;
        }
        #endregion  ExtensionMethod
        #region Custom function
        /// <summary>
        /// Returns the procedure's DataSet unmapped, with its table named tblDetails; callers read
        /// the columns by name.
        /// </summary>
        public DataSet GetDetailsById(string id)
        {
            SqlParameter[] parameters = {
                SqlHelper.MakeInParam("@id",SqlDbType.VarChar,20,id),
                };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_CashWithdrawDocDetails_GetDetailsById", parameters, "tblDetails");
        }

        /// <summary>
        /// 根据Id获得客户明细记录
        /// </summary>
        public DataSet GetDetails(string id)
        {
            // Same shape as GetDetailsById, but calls a different procedure, so the two may return
            // different columns.
            SqlParameter[] parameters = {
                SqlHelper.MakeInParam("@id",SqlDbType.VarChar,20,id),
                };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_CashWithdrawDocDetails_GetDetails", parameters, "tblDetails");
        }

        public DataSet GetDetailsByIdAndCustomerId(string id, string customerId)
        {
            // Both values are sent as VarChar(20), the same length used for the Doc_ID and
            // customer ID parameters elsewhere in this class.
            SqlParameter[] parameters = {
                SqlHelper.MakeInParam("@id",SqlDbType.VarChar,20,id),
                SqlHelper.MakeInParam("@customerId",SqlDbType.VarChar,20,customerId),
                };
            // The result table is again named tblDetails, so code that reads any of the three
            // custom lookups can use the same table name.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_CashWithdrawDocDetails_GetDetailsByIdAndCustomerId", parameters, "tblDetails");
        }

        #endregion
    }
}
