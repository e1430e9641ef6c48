/*
 * Stores PAYDOCPAYDETAIL records, keyed by the caller-supplied string PDPD_ID, through
 * sp_PAYDOCPAYDETAIL_* stored procedures that SqlHelper runs on LocalSqlServer. Unlike a generated
 * key, PDPD_ID travels in the model and Add hands it back unchanged on success. Before sending,
 * null optional strings and a DateTime.MinValue deal date are turned into DBNull. A second Add
 * overload runs the same insert procedure on a caller's SqlTransaction through
 * DBHelper.ExecuteNonQuery. All reads, including the two lookups by a "where" value, share
 * GetList(DataSet) and GetModel(DataRow) to build models from the first result table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using IDAL;
using DBUtility;//Please add references
using System.Collections.Generic;

namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:PAYDOCPAYDETAIL
	/// </summary>
	public class PAYDOCPAYDETAIL:IPAYDOCPAYDETAIL
	{
		public PAYDOCPAYDETAIL()
		{}
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.PAYDOCPAYDETAIL model)
        {
            int result;
            // The parameter order here differs from Update: @PDPD_PAYAMT sits at index 10 here but
            // at index 3 in Update. Keep each method's index assignments aligned with its own
            // array when adding or moving a parameter.
            SqlParameter[] parameters = {
					new SqlParameter("@PDPD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@PDPD_PAYDETAILID", SqlDbType.VarChar,20),
					new SqlParameter("@PDPD_PAYTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@PDPD_PAYDATE", SqlDbType.DateTime),
					new SqlParameter("@PDPD_DEALID", SqlDbType.VarChar,100),
					new SqlParameter("@PDPD_DEALDATE", SqlDbType.DateTime),
					new SqlParameter("@PDPD_ACCOUNT", SqlDbType.VarChar,100),
					new SqlParameter("@PDPD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@PDPD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@PDPD_FIELD2", SqlDbType.VarChar,20),					
					new SqlParameter("@PDPD_PAYAMT", SqlDbType.Decimal,9),
					new SqlParameter("@PDPD_DTCODE", SqlDbType.VarChar,20)
           };
            // PDPD_ID is sent exactly as given, so the caller must fill it; it is also the value
            // returned on success.
            parameters[0].Value = model.PDPD_ID;
            parameters[1].Value = model.PDPD_PAYDETAILID;
            parameters[2].Value = model.PDPD_PAYTYPE;
            // PDPD_PAYDATE is sent as is with no NULL mapping, unlike PDPD_DEALDATE below.
            parameters[3].Value = model.PDPD_PAYDATE;
            if (model.PDPD_DEALID != null)
                parameters[4].Value = model.PDPD_DEALID;
            else
                parameters[4].Value = DBNull.Value;
            // DateTime cannot be null, so DateTime.MinValue, which is also default(DateTime),
            // stands for "no deal date" and is sent as SQL NULL. Example: a model whose
            // PDPD_DEALDATE equals default(DateTime) stores NULL, while any other date is sent
            // unchanged.
            if (model.PDPD_DEALDATE != DateTime.MinValue)
                parameters[5].Value = model.PDPD_DEALDATE;
            else
                parameters[5].Value = DBNull.Value;
            if (model.PDPD_ACCOUNT != null)
                parameters[6].Value = model.PDPD_ACCOUNT;
            else
                parameters[6].Value = DBNull.Value;
            if (model.PDPD_NOTE != null)
                parameters[7].Value = model.PDPD_NOTE;
            else
                parameters[7].Value = DBNull.Value;
            if (model.PDPD_FIELD1 != null)
                parameters[8].Value = model.PDPD_FIELD1;
            else
                parameters[8].Value = DBNull.Value;
            if (model.PDPD_FIELD2 != null)
                parameters[9].Value = model.PDPD_FIELD2;
            else
                parameters[9].Value = DBNull.Value;
            // PDPD_PAYAMT and PDPD_DTCODE are always sent as they are, without any DBNull
            // replacement.
            parameters[10].Value = model.PDPD_PAYAMT;
            parameters[11].Value = model.PDPD_DTCODE;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PAYDOCPAYDETAIL_ADD", parameters, out result);
            // Failure is signalled by null, not by an empty string. Example: out result 1 returns
            // the model's own PDPD_ID, and 0 returns null.
            if (result > 0)
                return model.PDPD_ID;
            else
                return null;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.PAYDOCPAYDETAIL model)
        {
            int result;
            // The order here puts @PDPD_PAYAMT fourth, so the assignments below use different
            // indexes from both Add overloads.
            SqlParameter[] parameters = {
					new SqlParameter("@PDPD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@PDPD_PAYDETAILID", SqlDbType.VarChar,20),
					new SqlParameter("@PDPD_PAYTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@PDPD_PAYAMT", SqlDbType.Decimal),
					new SqlParameter("@PDPD_PAYDATE", SqlDbType.DateTime),
					new SqlParameter("@PDPD_DEALID", SqlDbType.VarChar,100),
					new SqlParameter("@PDPD_DEALDATE", SqlDbType.DateTime),
					new SqlParameter("@PDPD_ACCOUNT", SqlDbType.VarChar,100),
					new SqlParameter("@PDPD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@PDPD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@PDPD_FIELD2", SqlDbType.VarChar,20),
                    new SqlParameter("@PDPD_DTCODE", SqlDbType.VarChar,20)   
};
            parameters[0].Value = model.PDPD_ID;
            parameters[1].Value = model.PDPD_PAYDETAILID;
            parameters[2].Value = model.PDPD_PAYTYPE;
            parameters[3].Value = model.PDPD_PAYAMT;
            parameters[4].Value = model.PDPD_PAYDATE;
            if (model.PDPD_DEALID != null)
                parameters[5].Value = model.PDPD_DEALID;
            else
                parameters[5].Value = DBNull.Value;
            // This uses the same DateTime.MinValue-to-NULL rule as Add, so updating with a default
            // deal date clears the stored one.
            if (model.PDPD_DEALDATE != DateTime.MinValue)
                parameters[6].Value = model.PDPD_DEALDATE;
            else
                parameters[6].Value = DBNull.Value;
            if (model.PDPD_ACCOUNT != null)
                parameters[7].Value = model.PDPD_ACCOUNT;
            else
                parameters[7].Value = DBNull.Value;
            if (model.PDPD_NOTE != null)
                parameters[8].Value = model.PDPD_NOTE;
            else
                parameters[8].Value = DBNull.Value;
            if (model.PDPD_FIELD1 != null)
                parameters[9].Value = model.PDPD_FIELD1;
            else
                parameters[9].Value = DBNull.Value;
            if (model.PDPD_FIELD2 != null)
                parameters[10].Value = model.PDPD_FIELD2;
            else
                parameters[10].Value = DBNull.Value;
            parameters[11].Value = model.PDPD_DTCODE;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PAYDOCPAYDETAIL_Update", parameters, out result);
            // True only when the procedure reports a positive count through out.
            return result > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string PDPD_ID)
        {
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@PDPD_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = PDPD_ID;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PAYDOCPAYDETAIL_Delete", parameters, out result);
            // A PDPD_ID matching no row makes the reported count 0 and the method return false.
            return result > 0;
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string PDPD_ID)
        {
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@PDPD_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = PDPD_ID;

            // Only a return value of exactly 1 from RunProcedure means the record exists; the out
            // result is not consulted.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PAYDOCPAYDETAIL_Exists", parameters, out result) == 1;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.PAYDOCPAYDETAIL GetModel(string PDPD_ID)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@PDPD_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = PDPD_ID;
           
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PAYDOCPAYDETAIL_GetModel", parameters, "ds");
            // Only the first row is mapped, and an empty first table gives null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                return GetModel(row);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 返回数据列表
        /// </summary>
        public IList<Model.PAYDOCPAYDETAIL> GetList()
        {
            SqlParameter[] parameters = {
                                        };

            // The procedure takes no parameters, so an empty array is passed.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_PAYDOCPAYDETAIL_GetList", parameters, "ds"); 
            return GetList(ds);
        }
        /// <summary>
        /// 分页返回数据列表
        /// </summary>
        public IList<Model.PAYDOCPAYDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort,
            string strCondition, out int pageCount, out int count)
        {
            string strSql;
            // Pages the [PAYDOCPAYDETAIL] table, ordering identity by PDPD_ID. pageCount and count
            // come back through out, and strSql is discarded.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[PAYDOCPAYDETAIL]", null, pageSize, pageIndex, fldSort, sort, strCondition, "PDPD_ID", false, out pageCount, out count, out strSql);
            return GetList(ds);
        }
		#endregion  BasicMethod

        #region 扩展方法
        public DataSet GetPayDocPayDetailByID(string where)
        {
            SqlParameter[] sqlparams = { SqlHelper.MakeInParam("@where", SqlDbType.VarChar, 20, where) };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "GetPayDocPayDetailByID", sqlparams, "tblPayDocPayDetail");
        }

        /// <summary>
        /// 根据付款单获取付款明细
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public IList<Model.PAYDOCPAYDETAIL> GetPayDocPayDetailByPDD_ID(string where)
        {
            // This sends the same kind of @where parameter as GetPayDocPayDetailByID but calls a
            // different procedure. Its rows go through GetModel(DataRow), so that procedure must
            // return every column GetModel reads.
            SqlParameter[] sqlparams = { SqlHelper.MakeInParam("@where", SqlDbType.VarChar, 20, where) };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_PAYDOCPAYDETAIL_GetPayDocPayDetailById", sqlparams, "tblPayDocPayDetail");
            return GetList(ds);
        }
        #endregion

        #region  ExtensionMethod
        /// <summary>
        /// Each column is read by name through SqlHelper's typed getters. If a column is missing
        /// from the row, the DataRow indexer throws before any model is returned.
        /// </summary>
        private Model.PAYDOCPAYDETAIL GetModel(DataRow r)
        {
            Model.PAYDOCPAYDETAIL model = new Model.PAYDOCPAYDETAIL();
            model.PDPD_ID = SqlHelper.GetString(r["PDPD_ID"]);
            model.PDPD_PAYDETAILID = SqlHelper.GetString(r["PDPD_PAYDETAILID"]);
            model.PDPD_PAYTYPE = SqlHelper.GetString(r["PDPD_PAYTYPE"]);
            model.PDPD_PAYAMT = SqlHelper.GetDecimal(r["PDPD_PAYAMT"]);
            model.PDPD_PAYDATE = SqlHelper.GetDateTime(r["PDPD_PAYDATE"]);
            model.PDPD_DEALID=SqlHelper.GetString(r["PDPD_DEALID"]);
            model.PDPD_DEALDATE = SqlHelper.GetDateTime(r["PDPD_DEALDATE"]);
            model.PDPD_ACCOUNT = SqlHelper.GetString(r["PDPD_ACCOUNT"]);
            model.PDPD_NOTE = SqlHelper.GetString(r["PDPD_NOTE"]);
            model.PDPD_FIELD1 = SqlHelper.GetString(r["PDPD_FIELD1"]);
            model.PDPD_FIELD2 = SqlHelper.GetString(r["PDPD_FIELD2"]);
            model.PDPD_DTCODE = SqlHelper.GetString(r["PDPD_DTCODE"]);
            return model;
        }

        private IList<Model.PAYDOCPAYDETAIL> GetList(DataSet ds)
        {
            List<Model.PAYDOCPAYDETAIL> list = new List<Model.PAYDOCPAYDETAIL>();
            // Rows are mapped in table order, and an empty table gives an empty list.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                list.Add(GetModel(r));
            }
            return list;
        }
        #endregion  ExtensionMethod

        /// <summary>
        /// 增加一条数据(事物）
        /// </summary>
        public string Add(Model.PAYDOCPAYDETAIL model, SqlTransaction tran)
        {
            int result;
            // The parameter layout and DBNull rules copy the non-transactional Add exactly, so
            // both must be changed together to keep calling sp_PAYDOCPAYDETAIL_ADD the same way.
            SqlParameter[] parameters = {
					new SqlParameter("@PDPD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@PDPD_PAYDETAILID", SqlDbType.VarChar,20),
					new SqlParameter("@PDPD_PAYTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@PDPD_PAYDATE", SqlDbType.DateTime),
					new SqlParameter("@PDPD_DEALID", SqlDbType.VarChar,100),
					new SqlParameter("@PDPD_DEALDATE", SqlDbType.DateTime),
					new SqlParameter("@PDPD_ACCOUNT", SqlDbType.VarChar,100),
					new SqlParameter("@PDPD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@PDPD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@PDPD_FIELD2", SqlDbType.VarChar,20),					
					new SqlParameter("@PDPD_PAYAMT", SqlDbType.Decimal,9),
					new SqlParameter("@PDPD_DTCODE", SqlDbType.VarChar,20)
           };
            parameters[0].Value = model.PDPD_ID;
            parameters[1].Value = model.PDPD_PAYDETAILID;
            parameters[2].Value = model.PDPD_PAYTYPE;
            parameters[3].Value = model.PDPD_PAYDATE;
            if (model.PDPD_DEALID != null)
                parameters[4].Value = model.PDPD_DEALID;
            else
                parameters[4].Value = DBNull.Value;
            if (model.PDPD_DEALDATE != DateTime.MinValue)
                parameters[5].Value = model.PDPD_DEALDATE;
            else
                parameters[5].Value = DBNull.Value;
            if (model.PDPD_ACCOUNT != null)
                parameters[6].Value = model.PDPD_ACCOUNT;
            else
                parameters[6].Value = DBNull.Value;
            if (model.PDPD_NOTE != null)
                parameters[7].Value = model.PDPD_NOTE;
            else
                parameters[7].Value = DBNull.Value;
            if (model.PDPD_FIELD1 != null)
                parameters[8].Value = model.PDPD_FIELD1;
            else
                parameters[8].Value = DBNull.Value;
            if (model.PDPD_FIELD2 != null)
                parameters[9].Value = model.PDPD_FIELD2;
            else
                parameters[9].Value = DBNull.Value;
            parameters[10].Value = model.PDPD_PAYAMT;
            parameters[11].Value = model.PDPD_DTCODE;

            // The command runs on tran's connection and transaction. ExecuteNonQuery's return
            // value takes the place of the out result used by the other Add. This method neither
            // commits nor rolls back, so the holder of tran decides whether the insert is kept.
            result = DBUtility.DBHelper.ExecuteNonQuery(tran, "sp_PAYDOCPAYDETAIL_ADD", parameters,CommandType.StoredProcedure);
            if (result > 0)
                return model.PDPD_ID;
            else
                return null;
        }

    }
}
