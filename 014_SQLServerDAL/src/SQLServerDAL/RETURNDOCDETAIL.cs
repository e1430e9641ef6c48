/*
 * Reads and writes return-document detail rows in SQL Server, mostly through stored procedures
 * that SqlHelper runs against LocalSqlServer. Add, Update, Delete and Exists each build a
 * positional SqlParameter array and fill it from the model or the key. They then turn the helper's
 * affected-row count or return value into a result. The read methods turn DataSets into model
 * lists through the private GetModel(DataRow) mapper. ReturnDoc_Insert uses one connection and one
 * transaction to stamp a generated id on a RETURNDOC record and all its detail rows, then writes
 * them through the transactional Add overloads so they commit or roll back together.
 * P_ReturnOrder_Audit runs an audit procedure and reports whether its scalar result is positive.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Model;
using System.Collections.Generic;
using System.Text;
using DBUtility;
using System.Collections;

namespace SQLServerDAL
{
    /// <summary>
	/// 数据访问类:RETURNDOCDETAIL
	/// </summary>
	public class RETURNDOCDETAIL
	{
		public RETURNDOCDETAIL()
		{}
      
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.RETURNDOCDETAIL model)
		{
			// Filled by RunProcedure through the out argument; the method's result depends only on
			// whether this count is above zero.
			int rowsAffected;
			// Values are assigned by array index below, so this order must match those
			// assignments; it also differs from the order used in Update, so index code cannot be
			// copied between the two methods.
			SqlParameter[] parameters = {
					new SqlParameter("@RDD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@RDD_DETAILID", SqlDbType.VarChar,20),
					new SqlParameter("@RDD_CMDCODE", SqlDbType.VarChar,20),
					new SqlParameter("@RDD_COLORCODE", SqlDbType.VarChar,6),
					new SqlParameter("@RDD_SIZECODE", SqlDbType.VarChar,6),
					new SqlParameter("@RDD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@RDD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@RDD_FIELD2", SqlDbType.VarChar,20),
					new SqlParameter("@RDD_ITGPRICE", SqlDbType.Decimal),
					new SqlParameter("@RDD_RETURNITG", SqlDbType.Decimal),
					new SqlParameter("@RDD_WEIGHT", SqlDbType.Decimal),
					new SqlParameter("@RDD_QTY", SqlDbType.Decimal),
					new SqlParameter("@RDD_SPRICE", SqlDbType.Decimal),
					new SqlParameter("@RDD_DISC", SqlDbType.Decimal),
					new SqlParameter("@RDD_APRICE", SqlDbType.Decimal),
					new SqlParameter("@RDD_SAMT", SqlDbType.Decimal),
					new SqlParameter("@RDD_AAMT", SqlDbType.Decimal),
					new SqlParameter("@RDD_SPPRICE", SqlDbType.Int),
					new SqlParameter("@RDD_ITGBUY", SqlDbType.Int)};
			parameters[0].Value = model.RDD_ID;
			parameters[1].Value = model.RDD_DETAILID;
			parameters[2].Value = model.RDD_CMDCODE;
			parameters[3].Value = model.RDD_COLORCODE;
			parameters[4].Value = model.RDD_SIZECODE;
			// The three optional text fields are sent as DBNull when null, so the procedure
			// receives SQL NULL for them; every other field is passed as it is.
			if (model.RDD_NOTE != null)
				parameters[5].Value = model.RDD_NOTE;
			else
				parameters[5].Value = DBNull.Value;
			if (model.RDD_FIELD1 != null)
				parameters[6].Value = model.RDD_FIELD1;
			else
				parameters[6].Value = DBNull.Value;
			if (model.RDD_FIELD2 != null)
				parameters[7].Value = model.RDD_FIELD2;
			else
				parameters[7].Value = DBNull.Value;
			parameters[8].Value = model.RDD_ITGPRICE;
			parameters[9].Value = model.RDD_RETURNITG;
			parameters[10].Value = model.RDD_WEIGHT;
			parameters[11].Value = model.RDD_QTY;
			parameters[12].Value = model.RDD_SPRICE;
			parameters[13].Value = model.RDD_DISC;
			parameters[14].Value = model.RDD_APRICE;
			parameters[15].Value = model.RDD_SAMT;
			parameters[16].Value = model.RDD_AAMT;
			parameters[17].Value = model.RDD_SPPRICE;
			parameters[18].Value = model.RDD_ITGBUY;

            // Only the affected-row count is used; a count of zero or less makes the method return
            // null instead of the id.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RETURNDOCDETAIL_ADD", parameters, out rowsAffected);
            if (rowsAffected > 0)
            {
                // The returned id is the one the caller put on the model, not a value read back
                // from the database.
                return model.RDD_ID;
            }
            else
            {
                return null;
            }
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.RETURNDOCDETAIL model)
		{
			int rowsAffected;
			// Same columns as Add but in a different order, with the two integer fields typed
			// SmallInt here and Int in Add; the index assignments below follow this order.
			SqlParameter[] parameters = {
					new SqlParameter("@RDD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@RDD_DETAILID", SqlDbType.VarChar,20),
					new SqlParameter("@RDD_CMDCODE", SqlDbType.VarChar,20),
					new SqlParameter("@RDD_COLORCODE", SqlDbType.VarChar,6),
					new SqlParameter("@RDD_SIZECODE", SqlDbType.VarChar,6),
					new SqlParameter("@RDD_QTY", SqlDbType.Decimal),
					new SqlParameter("@RDD_SPRICE", SqlDbType.Decimal),
					new SqlParameter("@RDD_DISC", SqlDbType.Decimal),
					new SqlParameter("@RDD_APRICE", SqlDbType.Decimal),
					new SqlParameter("@RDD_SAMT", SqlDbType.Decimal),
					new SqlParameter("@RDD_AAMT", SqlDbType.Decimal),
					new SqlParameter("@RDD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@RDD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@RDD_FIELD2", SqlDbType.VarChar,20),
					new SqlParameter("@RDD_SPPRICE", SqlDbType.SmallInt),
					new SqlParameter("@RDD_ITGBUY", SqlDbType.SmallInt),
					new SqlParameter("@RDD_ITGPRICE", SqlDbType.Decimal),
					new SqlParameter("@RDD_RETURNITG", SqlDbType.Decimal),
					new SqlParameter("@RDD_WEIGHT", SqlDbType.Decimal)};
			parameters[0].Value = model.RDD_ID;
			parameters[1].Value = model.RDD_DETAILID;
			parameters[2].Value = model.RDD_CMDCODE;
			parameters[3].Value = model.RDD_COLORCODE;
			parameters[4].Value = model.RDD_SIZECODE;
			parameters[5].Value = model.RDD_QTY;
			parameters[6].Value = model.RDD_SPRICE;
			parameters[7].Value = model.RDD_DISC;
			parameters[8].Value = model.RDD_APRICE;
			parameters[9].Value = model.RDD_SAMT;
			parameters[10].Value = model.RDD_AAMT;
			if (model.RDD_NOTE != null)
				parameters[11].Value = model.RDD_NOTE;
			else
				parameters[11].Value = DBNull.Value;
			if (model.RDD_FIELD1 != null)
				parameters[12].Value = model.RDD_FIELD1;
			else
				parameters[12].Value = DBNull.Value;
			if (model.RDD_FIELD2 != null)
				parameters[13].Value = model.RDD_FIELD2;
			else
				parameters[13].Value = DBNull.Value;
			parameters[14].Value = model.RDD_SPPRICE;
			parameters[15].Value = model.RDD_ITGBUY;
			parameters[16].Value = model.RDD_ITGPRICE;
			parameters[17].Value = model.RDD_RETURNITG;
			parameters[18].Value = model.RDD_WEIGHT;

			// The result is true when the procedure reports at least one affected row; zero or a
			// negative count yields false.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_RETURNDOCDETAIL_Update", parameters,out rowsAffected);  
            if (rowsAffected > 0)
            {
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string RDD_ID)
		{
			
			int rowsAffected;
			SqlParameter[] parameters = {
					new SqlParameter("@RDD_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = RDD_ID;


			// Success is judged only by the helper's affected-row count, so deleting an id with no
			// matching row returns false.
			SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_RETURNDOCDETAIL_Delete", parameters,out rowsAffected);      
            if (rowsAffected > 0)
            {
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string RDD_ID)
		{
			int rowsAffected;
			SqlParameter[] parameters = {
					new SqlParameter("@RDD_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = RDD_ID;

			// Unlike the other methods, this one uses the helper's return value rather than
			// rowsAffected: only a value of exactly 1 means the record exists, so 0, 2 or anything
			// else gives false.
			int result = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_RETURNDOCDETAIL_Exists",parameters,out rowsAffected); 
			if (result==1)
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		public DataSet GetModel(string RDD_ID)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@RDD_ID", SqlDbType.VarChar,20)			};
			parameters[0].Value = RDD_ID;


			// Returns the raw DataSet rather than a model, so callers read the table themselves;
			// no row mapping happens here.
			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_RETURNDOCDETAIL_GetModel", parameters,"ds");
			
			return ds;
		}

       public IList<Model.RETURNDOCDETAIL> GetList()
		{
			
			// An empty parameter array, because the list procedure takes no arguments.
			SqlParameter[] parameters = {};

			DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer,"sp_RETURNDOCDETAIL_GetList", parameters,"ds");
            // Delegates to the private GetList(DataSet) overload, which maps every row of the
            // first table.
            return GetList(ds);
		}


        /// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IList<Model.RETURNDOCDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strOut;
            // Paging is delegated to SqlHelper.PageList over the RETURNDOCDETAIL table, with
            // RDD_ID passed as the key column. pageCount and count come straight from its out
            // values, and strOut is discarded.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[RETURNDOCDETAIL]", null, pageSize, pageIndex, fldSort, sort, strCondition, "RDD_ID", false, out pageCount, out count, out strOut);
            return GetList(ds);
        }

        /// <summary>
        /// Maps one row to a model through SqlHelper's GetString, GetDecimal and GetInt converters.
        /// Every listed column must exist in the row's table, because indexing a DataRow by a
        /// missing column name throws ArgumentException.
        /// </summary>
        private Model.RETURNDOCDETAIL GetModel(DataRow r)
        {
            Model.RETURNDOCDETAIL model = new Model.RETURNDOCDETAIL();
            model.RDD_ID = SqlHelper.GetString(r["RDD_ID"]);
            model.RDD_DETAILID = SqlHelper.GetString(r["RDD_DETAILID"]);
            model.RDD_CMDCODE = SqlHelper.GetString(r["RDD_CMDCODE"]);
            model.RDD_COLORCODE = SqlHelper.GetString(r["RDD_COLORCODE"]);
            model.RDD_SIZECODE = SqlHelper.GetString(r["RDD_SIZECODE"]);
            model.RDD_QTY = SqlHelper.GetDecimal(r["RDD_QTY"]);
            model.RDD_SPRICE = SqlHelper.GetDecimal(r["RDD_SPRICE"]);
            model.RDD_DISC = SqlHelper.GetDecimal(r["RDD_DISC"]);
            model.RDD_APRICE = SqlHelper.GetDecimal(r["RDD_APRICE"]);
            model.RDD_SAMT = SqlHelper.GetDecimal(r["RDD_SAMT"]);
            model.RDD_AAMT = SqlHelper.GetDecimal(r["RDD_AAMT"]);
            model.RDD_NOTE = SqlHelper.GetString(r["RDD_NOTE"]);
            model.RDD_FIELD1 = SqlHelper.GetString(r["RDD_FIELD1"]);
            model.RDD_FIELD2 = SqlHelper.GetString(r["RDD_FIELD2"]);
            model.RDD_SPPRICE = SqlHelper.GetInt(r["RDD_SPPRICE"]);
            model.RDD_ITGBUY = SqlHelper.GetInt(r["RDD_ITGBUY"]);
            model.RDD_ITGPRICE = SqlHelper.GetDecimal(r["RDD_ITGPRICE"]);
            model.RDD_RETURNITG = SqlHelper.GetDecimal(r["RDD_RETURNITG"]);
            model.RDD_WEIGHT = SqlHelper.GetDecimal(r["RDD_WEIGHT"]);
            return model;
        }

        private IList<Model.RETURNDOCDETAIL> GetList(DataSet ds)
        {
            List<Model.RETURNDOCDETAIL> list = new List<Model.RETURNDOCDETAIL>();
            // Only the first table is read. An empty table gives an empty list, and a DataSet with
            // no tables makes Tables[0] throw.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                list.Add(GetModel(r));
            }
            return list;
        }

		#region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.RETURNDOCDETAIL model, SqlTransaction tran)
        {
            // Transactional variant of Add with the same parameter order. It runs on the caller's
            // transaction through DBHelper.ExecuteNonQuery, so it commits nothing itself.
            int rowsAffected;
            SqlParameter[] parameters = {
					new SqlParameter("@RDD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@RDD_DETAILID", SqlDbType.VarChar,20),
					new SqlParameter("@RDD_CMDCODE", SqlDbType.VarChar,20),
					new SqlParameter("@RDD_COLORCODE", SqlDbType.VarChar,6),
					new SqlParameter("@RDD_SIZECODE", SqlDbType.VarChar,6),
					new SqlParameter("@RDD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@RDD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@RDD_FIELD2", SqlDbType.VarChar,20),
					new SqlParameter("@RDD_ITGPRICE", SqlDbType.Decimal),
					new SqlParameter("@RDD_RETURNITG", SqlDbType.Decimal),
					new SqlParameter("@RDD_WEIGHT", SqlDbType.Decimal),
					new SqlParameter("@RDD_QTY", SqlDbType.Decimal),
					new SqlParameter("@RDD_SPRICE", SqlDbType.Decimal),
					new SqlParameter("@RDD_DISC", SqlDbType.Decimal),
					new SqlParameter("@RDD_APRICE", SqlDbType.Decimal),
					new SqlParameter("@RDD_SAMT", SqlDbType.Decimal),
					new SqlParameter("@RDD_AAMT", SqlDbType.Decimal),
					new SqlParameter("@RDD_SPPRICE", SqlDbType.Int),
					new SqlParameter("@RDD_ITGBUY", SqlDbType.Int)};
            parameters[0].Value = model.RDD_ID;
            parameters[1].Value = model.RDD_DETAILID;
            parameters[2].Value = model.RDD_CMDCODE;
            parameters[3].Value = model.RDD_COLORCODE;
            parameters[4].Value = model.RDD_SIZECODE;
            if (model.RDD_NOTE != null)
                parameters[5].Value = model.RDD_NOTE;
            else
                parameters[5].Value = DBNull.Value;
            if (model.RDD_FIELD1 != null)
                parameters[6].Value = model.RDD_FIELD1;
            else
                parameters[6].Value = DBNull.Value;
            if (model.RDD_FIELD2 != null)
                parameters[7].Value = model.RDD_FIELD2;
            else
                parameters[7].Value = DBNull.Value;
            parameters[8].Value = model.RDD_ITGPRICE;
            parameters[9].Value = model.RDD_RETURNITG;
            parameters[10].Value = model.RDD_WEIGHT;
            // In this variant the numeric fields are also null-checked and sent as DBNull when
            // null; the non-transactional Add does not do this.
            if (model.RDD_QTY != null)
                parameters[11].Value = model.RDD_QTY;
            else
                parameters[11].Value = DBNull.Value;
            if (model.RDD_SPRICE != null)
                parameters[12].Value = model.RDD_SPRICE;
            else
                parameters[12].Value = DBNull.Value;
            if (model.RDD_DISC != null)
                parameters[13].Value = model.RDD_DISC;
            else
                parameters[13].Value = DBNull.Value;
            if (model.RDD_APRICE != null)
                parameters[14].Value = model.RDD_APRICE;
            else
                parameters[14].Value = DBNull.Value;
            if (model.RDD_SAMT != null)
                parameters[15].Value = model.RDD_SAMT;
            else
                parameters[15].Value = DBNull.Value;
            if (model.RDD_AAMT != null)
                parameters[16].Value = model.RDD_AAMT;
            else
                parameters[16].Value = DBNull.Value;
            if (model.RDD_SPPRICE != null)
                parameters[17].Value = model.RDD_SPPRICE;
            else
                parameters[17].Value = DBNull.Value;
            if (model.RDD_ITGBUY != null)
                parameters[18].Value = model.RDD_ITGBUY;
            else
                parameters[18].Value = DBNull.Value;
            // The count returned by ExecuteNonQuery decides the result; when no row is written the
            // method returns null.
            rowsAffected = DBHelper.ExecuteNonQuery(tran, "sp_RETURNDOCDETAIL_ADD", parameters, CommandType.StoredProcedure);
            if (rowsAffected > 0)
            {
                // Returns the id that was sent, read back from the parameter's value.
                return parameters[0].Value.ToString();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the new RETURNDOC id on success and an empty string on any failure. The caller's
        /// detail objects keep the RDD_ID written to them even when everything is rolled back.
        /// </summary>
        public string ReturnDoc_Insert(Model.RETURNDOC rd, List<Model.RETURNDOCDETAIL> rddlist)
        {
            using (SqlConnection conn = new SqlConnection(DBUtility.SqlHelper.LocalSqlServer))
            {
                conn.Open();
                // Every write below goes through myTrans, so one rollback undoes the RETURNDOC
                // insert, whatever ADDLSH does through the transaction, and all detail inserts
                // together.
                SqlTransaction myTrans = conn.BeginTransaction();
                try
                {
                    bool flag2 = true;

                    // The same code string goes to GetDM here and to ADDLSH below. The generated
                    // id becomes both the RETURNDOC id and every detail row's RDD_ID.
                    string strID = new FUNCTIONS().GetDM("400102");
                    rd.RD_ID = strID;
                    string strResult = new RETURNDOC().Add(rd, myTrans);
                    FUNCTIONS fun = new FUNCTIONS();
                    //回写流水表
                    fun.ADDLSH("400102", myTrans);
                    // ADDLSH has already run at this point, but a null result from RETURNDOC.Add
                    // still reaches the rollback in the else branch, which undoes the
                    // transactional work.
                    if (strResult != null)
                    {
                        RETURNDOCDETAIL model = new RETURNDOCDETAIL();
                        foreach (Model.RETURNDOCDETAIL item in rddlist)
                        {
                            Model.RETURNDOCDETAIL rddmodel = new Model.RETURNDOCDETAIL();
                            // rddmodel refers to the caller's own item, so setting RDD_ID changes
                            // the object held in rddlist.
                            rddmodel = item;
                            rddmodel.RDD_ID = strID;
                            string resultId = model.Add(rddmodel, myTrans);
                            // A failed detail only clears flag2, and the loop goes on inserting
                            // the remaining items; the rollback decision is made once, after all
                            // items.
                            if (resultId.Length < 1)
                            {
                                flag2 = false;
                            }
                        }
                        // Example: with three details where the second one's Add result has length
                        // zero, all three inserts and the RETURNDOC record are rolled back and the
                        // caller gets an empty string.
                        if (!flag2)
                        {
                            myTrans.Rollback();
                            return "";
                        }
                        myTrans.Commit();
                        return strResult;
                    }
                    else
                    {
                        myTrans.Rollback();
                        return "";
                    }
                }
                catch
                {
                    // Any exception from id generation, the inserts or ADDLSH ends up here. The
                    // transaction is rolled back and an empty string is returned, so the cause is
                    // not passed on to the caller.
                    myTrans.Rollback();
                    return "";
                }
            }
        }

        /// <summary>
        /// Runs P_ReturnOrder_Audit with six VarChar inputs built by MakeInParam and judges success
        /// from its scalar result alone.
        /// </summary>
        public bool P_ReturnOrder_Audit(string ckdm, string kwdm, string cpkwdm, string orderid, string admin,string wldh)
        {
            SqlParameter[] parameters = {
				        DBUtility.SqlHelper.MakeInParam("@ckdm", SqlDbType.VarChar,20,ckdm),
				        DBUtility.SqlHelper.MakeInParam("@kwdm", SqlDbType.VarChar,6,kwdm),
				        DBUtility.SqlHelper.MakeInParam("@cpkwdm", SqlDbType.VarChar,20,cpkwdm),
				        DBUtility.SqlHelper.MakeInParam("@orderid", SqlDbType.VarChar,20,orderid),
                        DBUtility.SqlHelper.MakeInParam("@admin", SqlDbType.VarChar,20,admin),
                        DBUtility.SqlHelper.MakeInParam("@wldh", SqlDbType.VarChar,20,wldh)};
            int x;
            int result;
           // No transaction is involved; the procedure runs on its own connection string against
           // LocalSqlServer.
           x = DBUtility.SqlHelper.RunProcedureExecuteScalar(DBUtility.SqlHelper.LocalSqlServer, "P_ReturnOrder_Audit", parameters);
           // Zero and negative results collapse to 0, so only a positive scalar gives true. For
           // example, 3 yields true, while 0 or -1 yields false.
           if (x > 0)
           {
               result = x;
           }
           else
           {
               result = 0;
           }
           if (result > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        } 
		#endregion  BasicMethod
	}
}
