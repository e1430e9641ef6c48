/*
 * Maps payment document records between the Model.PAYDOC object and SQL Server, mostly through
 * stored procedures called via SqlHelper on the LocalSqlServer connection. Writes (Add, Update,
 * the transactional Add) fill a positional SqlParameter array from the model, turning null strings
 * and a DateTime.MinValue check date into DBNull. Reads come back as a DataSet; the private
 * GetModel(DataRow) and GetList(DataSet) helpers turn the first table's rows into models, so every
 * list and single-record method goes through them. Other methods return raw DataSets for customers
 * and paged documents, produce a new document number, or run an audit procedure.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using DBUtility;//Please add references
using System.Data.SqlClient;
using IDAL;
namespace SQLServerDAL
{
    /// <summary>
    /// 数据访问类:PAYDOC
    /// </summary>
    public class PAYDOC : IPAYDOC
    {
        public PAYDOC()
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.PAYDOC model)
        {
            // Receives the out value from RunProcedure; only a value above zero counts as a
            // successful insert.
            int result;
            // The values below are set by array index, so any change to this list's order must be
            // matched by the index assignments. Amounts here run CAMT, SUBAMT, PAMT, unlike
            // Update, where they run CAMT, PAMT, SUBAMT.
            SqlParameter[] parameters = {
					new SqlParameter("@PD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@PD_DATE", SqlDbType.DateTime),
					new SqlParameter("@PD_AID", SqlDbType.VarChar,100),
					new SqlParameter("@PD_CUSTOMERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@PD_CLEARTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@PD_CREATER", SqlDbType.VarChar,20),
					new SqlParameter("@PD_CREATEDATE", SqlDbType.DateTime),
					new SqlParameter("@PD_CHECKER", SqlDbType.VarChar,20),
					new SqlParameter("@PD_CHECKDATE", SqlDbType.DateTime),
					new SqlParameter("@PD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@PD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@PD_FIELD2", SqlDbType.VarChar,20), 
					new SqlParameter("@PD_CAMT", SqlDbType.Decimal,9),
					new SqlParameter("@PD_SUBAMT", SqlDbType.Decimal,9),
					new SqlParameter("@PD_PAMT", SqlDbType.Decimal,9),
					new SqlParameter("@PD_SECDEAL", SqlDbType.Int,4)};
            parameters[0].Value = model.PD_ID;
            parameters[1].Value = model.PD_DATE;
            // Optional string columns go to the procedure as DBNull when the model holds null;
            // PD_ID, the dates and the customer and clear type fields are passed as they are.
            if (model.PD_AID != null)
                parameters[2].Value = model.PD_AID;
            else
                parameters[2].Value = DBNull.Value;
            parameters[3].Value = model.PD_CUSTOMERCODE;
            parameters[4].Value = model.PD_CLEARTYPE;
            parameters[5].Value = model.PD_CREATER;
            parameters[6].Value = model.PD_CREATEDATE;
            if (model.PD_CHECKER != null)
                parameters[7].Value = model.PD_CHECKER;
            else
                parameters[7].Value = DBNull.Value;
            // DateTime.MinValue stands for "no check date": a model whose PD_CHECKDATE was never
            // set sends NULL, not the year 0001 date.
            if (model.PD_CHECKDATE != DateTime.MinValue)
                parameters[8].Value = model.PD_CHECKDATE;
            else
                parameters[8].Value = DBNull.Value;
            if (model.PD_NOTE != null)
                parameters[9].Value = model.PD_NOTE;
            else
                parameters[9].Value = DBNull.Value;
            if (model.PD_FIELD1 != null)
                parameters[10].Value = model.PD_FIELD1;
            else
                parameters[10].Value = DBNull.Value;
            if (model.PD_FIELD2 != null)
                parameters[11].Value = model.PD_FIELD2;
            else
                parameters[11].Value = DBNull.Value;

            parameters[12].Value = model.PD_CAMT;

            parameters[13].Value = model.PD_SUBAMT;

            parameters[14].Value = model.PD_PAMT;
            parameters[15].Value = model.PD_SECDEAL;
            SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_PAYDOC_ADD", parameters, out result);
            // Returns the caller's own PD_ID on success, so the key must already be set on the
            // model before Add; null signals that the procedure reported no rows.
            if (result > 0)
                return model.PD_ID;
            else
                return null;
        }
        /// <summary>
        /// 修改一条数据
        /// </summary>
        public bool Update(Model.PAYDOC model)
        {
            int result;
            // Unlike Add, this list includes @PD_CHECK and orders amounts CAMT, PAMT, SUBAMT, so
            // indexes 5 to 7 and 10 differ from Add's.
            SqlParameter[] parameters = {
					new SqlParameter("@PD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@PD_DATE", SqlDbType.DateTime),
					new SqlParameter("@PD_AID", SqlDbType.VarChar,100),
					new SqlParameter("@PD_CUSTOMERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@PD_CLEARTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@PD_CAMT", SqlDbType.Decimal),
					new SqlParameter("@PD_PAMT", SqlDbType.Decimal),
					new SqlParameter("@PD_SUBAMT", SqlDbType.Decimal),
					new SqlParameter("@PD_CREATER", SqlDbType.VarChar,20),
					new SqlParameter("@PD_CREATEDATE", SqlDbType.DateTime),
					new SqlParameter("@PD_CHECK", SqlDbType.Int),
					new SqlParameter("@PD_CHECKER", SqlDbType.VarChar,20),
					new SqlParameter("@PD_CHECKDATE", SqlDbType.DateTime),
					new SqlParameter("@PD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@PD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@PD_FIELD2", SqlDbType.VarChar,20),
					new SqlParameter("@PD_SECDEAL", SqlDbType.Int)};
            parameters[0].Value = model.PD_ID;
            parameters[1].Value = model.PD_DATE;
            if (model.PD_AID != null)
                parameters[2].Value = model.PD_AID;
            else
                parameters[2].Value = DBNull.Value;
            parameters[3].Value = model.PD_CUSTOMERCODE;
            parameters[4].Value = model.PD_CLEARTYPE;
            parameters[5].Value = model.PD_CAMT;
            parameters[6].Value = model.PD_PAMT;
            parameters[7].Value = model.PD_SUBAMT;
            parameters[8].Value = model.PD_CREATER;
            parameters[9].Value = model.PD_CREATEDATE;
            parameters[10].Value = model.PD_CHECK;
            if (model.PD_CHECKER != null)
                parameters[11].Value = model.PD_CHECKER;
            else
                parameters[11].Value = DBNull.Value;
            // Same MinValue-to-NULL rule as Add, so saving a model without a check date clears the
            // stored one.
            if (model.PD_CHECKDATE != DateTime.MinValue)
                parameters[12].Value = model.PD_CHECKDATE;
            else
                parameters[12].Value = DBNull.Value;
            if (model.PD_NOTE != null)
                parameters[13].Value = model.PD_NOTE;
            else
                parameters[13].Value = DBNull.Value;
            if (model.PD_FIELD1 != null)
                parameters[14].Value = model.PD_FIELD1;
            else
                parameters[14].Value = DBNull.Value;
            if (model.PD_FIELD2 != null)
                parameters[15].Value = model.PD_FIELD2;
            else
                parameters[15].Value = DBNull.Value;
            parameters[16].Value = model.PD_SECDEAL;
            SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_PAYDOC_Update", parameters, out result);
            // False when the out value is zero or negative, for example when no row with this
            // PD_ID exists.
            return result > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string PD_ID)
        {
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@PD_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = PD_ID;
            SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_PAYDOC_Delete", parameters, out result);
            // Returns true only when the procedure's out value is above zero.
            return result > 0;
        }
        /// <summary>
        /// Reports whether a document with this PD_ID exists by comparing the return value of
        /// RunProcedure itself, not the out value, with exactly 1; any other number gives false.
        /// </summary>
        public bool Exists(string PD_ID)
        {
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@PD_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = PD_ID;
            return SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_PAYDOC_Exists", parameters, out result) == 1;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.PAYDOC GetModel(string PD_ID)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@PD_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = PD_ID;

            Model.PAYDOC model;
            DataSet ds = SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_PAYDOC_GetModel", parameters, "ds");
            // Only the first row of the first table is mapped; with no row the method returns null
            // instead of an empty model.
            if (ds.Tables[0].Rows.Count > 0)
            {

                DataRow dr = ds.Tables[0].Rows[0];
                model = GetModel(dr);
                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.PAYDOC> GetList()
        {
            // The procedure takes no arguments, so an empty array is passed.
            SqlParameter[] parameters = new SqlParameter[] { };
            DataSet ds = SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_PAYDOC_GetList", parameters, "ds");
            return GetList(ds);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IList<Model.PAYDOC> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string ss;
            // Paging is delegated to SqlHelper.PageList against the [PAYDOC] table, with PD_ID
            // passed after the condition; the trailing out string is discarded, and pageCount and
            // count are passed straight through to the caller.
            DataSet ds = SqlHelper.PageList(DBUtility.SqlHelper.LocalSqlServer, "[PAYDOC]", null, pageSize, pageIndex, fldSort, sort, strCondition, "PD_ID", false, out pageCount, out count, out ss);
            return GetList(ds);
        }
        /// <summary>
        /// Asks the GETDM procedure for a new document number and returns it as a string.
        /// </summary>
        public string GetNewPayDocID()
        {
            int m = 0;
            // @RES is built with MakeInParam and then switched to output, so its value is only
            // meaningful after the call.
            SqlParameter[] parameters = {
                                            SqlHelper.MakeInParam("@m", SqlDbType.VarChar, 20, "700100"),
                                            SqlHelper.MakeInParam("@RES", SqlDbType.VarChar, 20, m)
                        };
            parameters[1].Direction = ParameterDirection.Output;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "GETDM", parameters);
            // Reads the output value after the procedure has run; it is converted with ToString,
            // so the caller always gets text.
            return parameters[1].Value.ToString();
        }
        /// <summary>
        /// 从记录集中生成模型。
        /// </summary>
        private Model.PAYDOC GetModel(DataRow r)
        {
            Model.PAYDOC model = new Model.PAYDOC();
            model.PD_ID = SqlHelper.GetString(r["PD_ID"]);
            model.PD_DATE = SqlHelper.GetDateTime(r["PD_DATE"]);
            model.PD_AID = SqlHelper.GetString(r["PD_AID"]);
            model.PD_CUSTOMERCODE = SqlHelper.GetString(r["PD_CUSTOMERCODE"]);
            model.PD_CLEARTYPE = SqlHelper.GetString(r["PD_CLEARTYPE"]);
            // Amounts are read in CAMT, PAMT, SUBAMT order, matching Update, and nullable columns
            // are converted by SqlHelper helpers.
            model.PD_CAMT = SqlHelper.GetDecimal(r["PD_CAMT"]);
            model.PD_PAMT = SqlHelper.GetDecimal(r["PD_PAMT"]);
            model.PD_SUBAMT = SqlHelper.GetDecimal(r["PD_SUBAMT"]);
            model.PD_CREATER = SqlHelper.GetString(r["PD_CREATER"]);
            model.PD_CREATEDATE = SqlHelper.GetDateTime(r["PD_CREATEDATE"]);
            model.PD_CHECK = SqlHelper.GetInt(r["PD_CHECK"]);
            model.PD_CHECKER = SqlHelper.GetString(r["PD_CHECKER"]);
            model.PD_CHECKDATE = SqlHelper.GetDateTime(r["PD_CHECKDATE"]);
            model.PD_NOTE = SqlHelper.GetString(r["PD_NOTE"]);
            model.PD_FIELD1 = SqlHelper.GetString(r["PD_FIELD1"]);
            model.PD_FIELD2 = SqlHelper.GetString(r["PD_FIELD2"]);
            model.PD_SECDEAL = SqlHelper.GetInt(r["PD_SECDEAL"]);
            return model;
        }
        /// <summary>
        /// 从记录集中返回模型列表
        /// </summary>
        private IList<Model.PAYDOC> GetList(DataSet ds)
        {
            // Reads only the first table; an empty table yields an empty list, never null.
            List<Model.PAYDOC> models = new List<Model.PAYDOC>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                models.Add(GetModel(r));
            }

            return models;
        }
        /// <summary>
        /// Same insert as Add, with the same parameter order, but run through
        /// DBHelper.ExecuteNonQuery on the caller's transaction, so the row is committed or rolled
        /// back together with the caller's other work.
        /// </summary>
        public string Add(Model.PAYDOC model, SqlTransaction tran)
        {
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@PD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@PD_DATE", SqlDbType.DateTime),
					new SqlParameter("@PD_AID", SqlDbType.VarChar,100),
					new SqlParameter("@PD_CUSTOMERCODE", SqlDbType.VarChar,20),
					new SqlParameter("@PD_CLEARTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@PD_CREATER", SqlDbType.VarChar,20),
					new SqlParameter("@PD_CREATEDATE", SqlDbType.DateTime),
					new SqlParameter("@PD_CHECKER", SqlDbType.VarChar,20),
					new SqlParameter("@PD_CHECKDATE", SqlDbType.DateTime),
					new SqlParameter("@PD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@PD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@PD_FIELD2", SqlDbType.VarChar,20),
					new SqlParameter("@PD_CAMT", SqlDbType.Decimal,9),
					new SqlParameter("@PD_SUBAMT", SqlDbType.Decimal,9),
					new SqlParameter("@PD_PAMT", SqlDbType.Decimal,9),
					new SqlParameter("@PD_SECDEAL", SqlDbType.Int,4)};
            parameters[0].Value = model.PD_ID;
            parameters[1].Value = model.PD_DATE;
            if (model.PD_AID != null)
                parameters[2].Value = model.PD_AID;
            else
                parameters[2].Value = DBNull.Value;
            parameters[3].Value = model.PD_CUSTOMERCODE;
            parameters[4].Value = model.PD_CLEARTYPE;
            parameters[5].Value = model.PD_CREATER;
            parameters[6].Value = model.PD_CREATEDATE;
            if (model.PD_CHECKER != null)
                parameters[7].Value = model.PD_CHECKER;
            else
                parameters[7].Value = DBNull.Value;
            if (model.PD_CHECKDATE != DateTime.MinValue)
                parameters[8].Value = model.PD_CHECKDATE;
            else
                parameters[8].Value = DBNull.Value;
            if (model.PD_NOTE != null)
                parameters[9].Value = model.PD_NOTE;
            else
                parameters[9].Value = DBNull.Value;
            if (model.PD_FIELD1 != null)
                parameters[10].Value = model.PD_FIELD1;
            else
                parameters[10].Value = DBNull.Value;
            if (model.PD_FIELD2 != null)
                parameters[11].Value = model.PD_FIELD2;
            else
                parameters[11].Value = DBNull.Value;
            parameters[12].Value = model.PD_CAMT;
            parameters[13].Value = model.PD_SUBAMT;
            parameters[14].Value = model.PD_PAMT;
            parameters[15].Value = model.PD_SECDEAL;
            // The row count from ExecuteNonQuery decides the result: above zero returns PD_ID,
            // otherwise null.
            result = DBHelper.ExecuteNonQuery(tran, "sp_PAYDOC_ADD", parameters, CommandType.StoredProcedure);
            if (result > 0)
                return model.PD_ID;
            else
                return null;
        }
        /// <summary>
        /// Returns the raw DataSet with its table named tblCustomers instead of mapping rows to
        /// models.
        /// </summary>
        public DataSet GetCustomers()
        {
            return SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer,"SP_PAYDOC_GetCustomers","tblCustomers");
        }
        /// <summary>
        /// Returns one page of documents as a raw DataSet named tblPayDoc and sets recordCount from
        /// an output parameter.
        /// </summary>
        public DataSet GetPayDoc(int startIndex, int pageSize, string where, out int recordCount)
        {
            // The where text is passed to the procedure as a VarChar of length 200.
            SqlParameter[] parameters = { 
                                          SqlHelper.MakeInParam("@startIndex",SqlDbType.Int,4,startIndex),
                                          SqlHelper.MakeInParam("@pageSize",SqlDbType.Int,4,pageSize),
                                          SqlHelper.MakeInParam("@where",SqlDbType.VarChar,200,where),
                                          SqlHelper.MakeInParam("@recordCount",SqlDbType.Int,4)
                                        };
            // @recordCount must be switched to output before the call; its value is read only
            // after RunProcedure returns.
            parameters[3].Direction = ParameterDirection.Output;
            DataSet ds = SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer,"SP_PAYDOC_GetPayDoc",parameters,"tblPayDoc");
            recordCount = Convert.ToInt32(parameters[3].Value);
            return ds;
        }
        public DataSet GetPayDocByID(string payDocId)
        {
            SqlParameter[] parameters = { 
                                          SqlHelper.MakeInParam("@where",SqlDbType.VarChar,20,payDocId)
                                        };
            return SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "SP_PAYDOC_GetPayDocByID", parameters, "tblPayDoc");
        }
        /// <summary>
        /// Runs P_PayDoc_Audit for an order and payment document with the checker and an order
        /// check flag, and returns the procedure's scalar result as a string.
        /// </summary>
        public string Audit(string orderid,string PD_ID,string PD_CHECKER,int orderacheck)
        {
            SqlParameter[] parameters = {
                                            SqlHelper.MakeInParam("@OrderId",SqlDbType.VarChar,20,orderid),
                                            SqlHelper.MakeInParam("@PD_ID",SqlDbType.VarChar,20,PD_ID),
                                            SqlHelper.MakeInParam("@PD_CHECKER",SqlDbType.VarChar,20,PD_CHECKER),
                                            SqlHelper.MakeInParam("@ORDER_ACHECK",SqlDbType.Int,4,orderacheck)
                                        };
            // Unlike the other methods, this goes through DBHelper and not SqlHelper, and its
            // result is whatever ExecuteScalar yields, converted with ToString.
            return DBHelper.ExecuteScalar("P_PayDoc_Audit", parameters, CommandType.StoredProcedure).ToString();
        }
    }
}
