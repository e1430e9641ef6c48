/*
 * Stores and reads RETURNDOCPAYDETAIL payment-detail rows, turning Model.RETURNDOCPAYDETAIL
 * objects into SqlParameter arrays for sp_RETURNDOCPAYDETAIL_* stored procedures and turning
 * result rows back into models. Every call goes through SqlHelper against
 * SqlHelper.LocalSqlServer. Writes fill a fixed, ordered parameter array, send missing optional
 * values as DBNull, and count a positive out value from RunProcedure as success. Reads take the
 * first table of the returned DataSet and pass it to the private GetList(DataSet) and
 * GetModel(DataRow), which map rows to models by column name. The last group of lookups returns
 * the raw DataSet instead of models, and the class keeps no fields, so methods can be called in
 * any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;//Please add references
namespace SQLServerDAL
{
	/// <summary>
	/// 数据访问类:RETURNDOCPAYDETAIL
	/// </summary>
	public class RETURNDOCPAYDETAIL:IDAL.IRETURNDOCPAYDETAIL
	{
		/// <summary>
		/// Holds no state; each method builds its own parameters and runs its own procedure call.
		/// </summary>
		public RETURNDOCPAYDETAIL(){}
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.RETURNDOCPAYDETAIL model)
        {
            // The assignments below go by index, so this order must match them. Here RDPD_PAYAMT
            // is last, while Update puts it fourth, so moving an entry means renumbering every
            // assignment that follows it.
            SqlParameter[] parameters = {
					new SqlParameter("@RDPD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@RDPD_DETAILID", SqlDbType.VarChar,20),
					new SqlParameter("@RDPD_PAYTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@RDPD_PAYDATE", SqlDbType.DateTime),
					new SqlParameter("@RDPD_DEALID", SqlDbType.VarChar,100),
					new SqlParameter("@RDPD_DEALDATE", SqlDbType.DateTime),
					new SqlParameter("@RDPD_ACCOUNT", SqlDbType.VarChar,100),
					new SqlParameter("@RDPD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@RDPD_FIELD1", SqlDbType.VarChar,20),
				    new SqlParameter("@RDPD_FIELD2", SqlDbType.VarChar,20),
                    new SqlParameter("@RDPD_DTCODE", SqlDbType.VarChar,20),
					new SqlParameter("@RDPD_PAYAMT", SqlDbType.Decimal)
                    };
            parameters[0].Value = model.RDPD_ID;
            parameters[1].Value = model.RDPD_DETAILID;
            parameters[2].Value = model.RDPD_PAYTYPE;
            // Unlike RDPD_DEALDATE, the pay date is sent as given, with no DateTime.MinValue
            // check.
            parameters[3].Value = model.RDPD_PAYDATE;
            // A null optional string goes to the procedure as DBNull.Value, which is SQL NULL,
            // rather than as a CLR null.
            if (model.RDPD_DEALID != null)
                parameters[4].Value = model.RDPD_DEALID;
            else
                parameters[4].Value = DBNull.Value;
            // DateTime.MinValue stands for no deal date, so a model whose RDPD_DEALDATE was left
            // at its default sends NULL.
            if (model.RDPD_DEALDATE != DateTime.MinValue)
                parameters[5].Value = model.RDPD_DEALDATE;
            else
                parameters[5].Value = DBNull.Value;
            if (model.RDPD_ACCOUNT != null)
                parameters[6].Value = model.RDPD_ACCOUNT;
            else
                parameters[6].Value = DBNull.Value;
            if (model.RDPD_NOTE != null)
                parameters[7].Value = model.RDPD_NOTE;
            else
                parameters[7].Value = DBNull.Value;
            if (model.RDPD_FIELD1 != null)
                parameters[8].Value = model.RDPD_FIELD1;
            else
                parameters[8].Value = DBNull.Value;
            if (model.RDPD_FIELD2 != null)
                parameters[9].Value = model.RDPD_FIELD2;
            else
                parameters[9].Value = DBNull.Value;
            parameters[10].Value = model.RDPD_DTCODE;
            parameters[11].Value = model.RDPD_PAYAMT;
            int result;
            // Only the out value decides success here; the method's own return value from
            // RunProcedure is ignored.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RETURNDOCPAYDETAIL_ADD", parameters, out result);
            // The caller gets back the key it supplied in model.RDPD_ID, because no key is
            // generated here. Null means the procedure reported zero or less.
            bool ok = result > 0;
            if (ok)
            {
                return model.RDPD_ID;
            }
            return null;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.RETURNDOCPAYDETAIL model)
        {
            // These are the same columns as Add in a different order: RDPD_PAYAMT sits at index 3
            // here, and every index below follows this array.
            SqlParameter[] parameters = {
					new SqlParameter("@RDPD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@RDPD_DETAILID", SqlDbType.VarChar,20),
					new SqlParameter("@RDPD_PAYTYPE", SqlDbType.VarChar,20),
					new SqlParameter("@RDPD_PAYAMT", SqlDbType.Decimal),
					new SqlParameter("@RDPD_PAYDATE", SqlDbType.DateTime),
					new SqlParameter("@RDPD_DEALID", SqlDbType.VarChar,100),
					new SqlParameter("@RDPD_DEALDATE", SqlDbType.DateTime),
					new SqlParameter("@RDPD_ACCOUNT", SqlDbType.VarChar,100),
					new SqlParameter("@RDPD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@RDPD_FIELD1", SqlDbType.VarChar,20),
				    new SqlParameter("@RDPD_FIELD2", SqlDbType.VarChar,20), 
                    new SqlParameter("@RDPD_DTCODE", SqlDbType.VarChar,20) 
                    };
            parameters[0].Value = model.RDPD_ID;
            parameters[1].Value = model.RDPD_DETAILID;
            parameters[2].Value = model.RDPD_PAYTYPE;
            parameters[3].Value = model.RDPD_PAYAMT;
            parameters[4].Value = model.RDPD_PAYDATE;
            if (model.RDPD_DEALID != null)
                parameters[5].Value = model.RDPD_DEALID;
            else
                parameters[5].Value = DBNull.Value;
            if (model.RDPD_DEALDATE != DateTime.MinValue)
                parameters[6].Value = model.RDPD_DEALDATE;
            else
                parameters[6].Value = DBNull.Value;
            if (model.RDPD_ACCOUNT != null)
                parameters[7].Value = model.RDPD_ACCOUNT;
            else
                parameters[7].Value = DBNull.Value;
            if (model.RDPD_NOTE != null)
                parameters[8].Value = model.RDPD_NOTE;
            else
                parameters[8].Value = DBNull.Value;
            if (model.RDPD_FIELD1 != null)
                parameters[9].Value = model.RDPD_FIELD1;
            else
                parameters[9].Value = DBNull.Value;
            if (model.RDPD_FIELD2 != null)
                parameters[10].Value = model.RDPD_FIELD2;
            else
                parameters[10].Value = DBNull.Value;
            parameters[11].Value = model.RDPD_DTCODE;
            int result;

            // The result is true only when the out value is positive; zero or a negative value
            // gives false.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RETURNDOCPAYDETAIL_Update", parameters, out result);
            bool ok = result > 0;
            if (ok)
            {
                return true;
            }
            return false; ;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string RDPD_ID)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@RDPD_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = RDPD_ID;
            int result;

            // The row to delete is chosen by RDPD_ID alone.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RETURNDOCPAYDETAIL_Delete", parameters, out result);
            bool ok = result > 0;
            if (ok)
            {
                return true;
            }
            return false; ;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string RDPD_ID)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@RDPD_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = RDPD_ID;
            int result;
            // Unlike Add, Update and Delete, this check reads RunProcedure's return value k, not
            // the out value. Exactly 1 gives true, so 0 or any count above 1 gives false.
            int k = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RETURNDOCPAYDETAIL_Exists", parameters, out result);
            bool ok = k == 1;
            return ok;
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.RETURNDOCPAYDETAIL GetModel(string RDPD_ID)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@RDPD_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = RDPD_ID;
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RETURNDOCPAYDETAIL_GetModel", parameters, "ds");
            // Only the first row of the first table is mapped. An empty table gives null, so
            // callers must check for null before using the result.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow info = ds.Tables[0].Rows[0];
                return GetModel(info);
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public System.Collections.Generic.IList<Model.RETURNDOCPAYDETAIL> GetList()
        {

            // No arguments are passed; every row the procedure returns becomes a model, and an
            // empty table gives an empty list.
            SqlParameter[] parameters = {
			};
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_RETURNDOCPAYDETAIL_GetList", parameters, "ds");
            return GetList(ds);
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public System.Collections.Generic.IList<Model.RETURNDOCPAYDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strKey;
            // Paging is delegated to SqlHelper.PageList over the table [RETURNDOCPAYDETAIL], keyed
            // on RDPD_ID. pageCount and count come straight from PageList's out values.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[RETURNDOCPAYDETAIL]", null, pageSize, pageIndex, fldSort, sort, strCondition, "RDPD_ID", false, out pageCount, out count, out strKey);


            return GetList(ds);
        }

        #endregion  BasicMethod

        #region  ExtensionMethod
        /// <summary>
        /// Each column is read by name through SqlHelper's Get* converters, so every procedure that
        /// feeds this method must return all twelve columns under these names. A missing column
        /// makes the DataRow indexer throw ArgumentException.
        /// </summary>
        private Model.RETURNDOCPAYDETAIL GetModel(DataRow r)
        {

            Model.RETURNDOCPAYDETAIL model = new Model.RETURNDOCPAYDETAIL();
            model.RDPD_ID = SqlHelper.GetString(r["RDPD_ID"]);
            model.RDPD_DETAILID = SqlHelper.GetString(r["RDPD_DETAILID"]);
            model.RDPD_PAYTYPE = SqlHelper.GetString(r["RDPD_PAYTYPE"]);
            model.RDPD_PAYAMT = SqlHelper.GetDecimal(r["RDPD_PAYAMT"]);
            model.RDPD_PAYDATE = SqlHelper.GetDateTime(r["RDPD_PAYDATE"]);
            model.RDPD_DEALID = SqlHelper.GetString(r["RDPD_DEALID"]);
            model.RDPD_DEALDATE = SqlHelper.GetDateTime(r["RDPD_DEALDATE"]);
            model.RDPD_ACCOUNT = SqlHelper.GetString(r["RDPD_ACCOUNT"]);
            model.RDPD_NOTE = SqlHelper.GetString(r["RDPD_NOTE"]);
            model.RDPD_FIELD1 = SqlHelper.GetString(r["RDPD_FIELD1"]);
            model.RDPD_FIELD2 = SqlHelper.GetString(r["RDPD_FIELD2"]);
            model.RDPD_DTCODE = SqlHelper.GetString(r["RDPD_DTCODE"]);

            return model;
        }

        /// <summary>
        /// Row order is kept from the table. An empty table gives an empty list, never null.
        /// </summary>
        private System.Collections.Generic.IList<Model.RETURNDOCPAYDETAIL> GetList(DataSet ds)
        {

            System.Collections.Generic.List<Model.RETURNDOCPAYDETAIL> li = new System.Collections.Generic.List<Model.RETURNDOCPAYDETAIL>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                li.Add(GetModel(r));
            }
            return li;
        }

        #endregion  ExtensionMethod

        /// <summary>
        /// 获得某记录的最大DetailId的Model
        /// </summary>
        /// <returns></returns>
        public DataSet GetMaxDetailId(string id)
        {
            // The DataSet is returned as is, with no row mapping; the caller reads the value out
            // of it.
            SqlParameter[] parameters ={                    
                    SqlHelper.MakeInParam("@id", SqlDbType.VarChar, 20, id)
                                      };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_RETURNDOCPAYDETAIL_GetMaxDetailId", parameters, "tblMaxDetailId");
        }

        /// <summary>
        /// 记录计数
        /// </summary>
        /// <returns></returns>
        public DataSet GetRecordCountByIdAndDetailId(string id, string detailId)
        {
            // Both keys go in as VarChar(20) values through MakeInParam, which takes name, type,
            // size and value in one call instead of the separate setup used in Add.
            SqlParameter[] parameters ={
                    SqlHelper.MakeInParam("@id", SqlDbType.VarChar, 20, id),
                    SqlHelper.MakeInParam("@detailId", SqlDbType.VarChar, 20, detailId)
                                      };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_RETURNDOCPAYDETAIL_GetRecordCountByIdAndDetailIdAndDtcode", parameters, "tblRecordCount");
        }

        /// <summary>
        /// 获得某一记录详细
        /// </summary>
        /// <returns></returns>
        public DataSet GetById(string id)
        {
            // As with the other DataSet lookups, rows are returned raw rather than turned into
            // models by GetModel(DataRow).
            SqlParameter[] parameters ={
                    SqlHelper.MakeInParam("@id", SqlDbType.VarChar, 20, id)
                                      };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_RETURNDOCPAYDETAIL_GetById", parameters, "tblDetails");
        }

        /// <summary>
        /// 获得一条非平台交易的付款详细记录
        /// </summary>
        /// <returns></returns>
        public DataSet GetNotSECDealPayDetailById(string id)
        {
            SqlParameter[] parameters ={
                    SqlHelper.MakeInParam("@id", SqlDbType.VarChar, 20, id)
                                      };
            // This matches GetSECDealPayDetailById except for the procedure name, and both return
            // the procedure's DataSet unchanged.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_RETURNDOCPAYDETAIL_GetNotSECDealPayDetailById", parameters, "tblDetails");
        }

        /// <summary>
        /// 获得一条平台交易的付款详细记录
        /// </summary>
        /// <returns></returns>
        public DataSet GetSECDealPayDetailById(string id)
        {
            SqlParameter[] parameters ={
                    SqlHelper.MakeInParam("@id", SqlDbType.VarChar, 20, id)
                                      };
            // The id is the only input. Any split between the two kinds of record happens inside
            // the procedure, not in this class.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_RETURNDOCPAYDETAIL_GetSECDealPayDetailById", parameters, "tblDetails");
        }
    }
}
