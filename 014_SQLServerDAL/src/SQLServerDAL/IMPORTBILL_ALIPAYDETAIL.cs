/*
 * Stores and reads IMPORTBILL_ALIPAYDETAIL rows through sp_IMPORTBILL_ALIPAYDETAIL_* stored
 * procedures and SqlHelper.PageList, mapping them to Model.IMPORTBILL_ALIPAYDETAIL. Add and Update
 * send the same sixteen parameters in the same order and judge success from the helper's out
 * result, while Delete, Exists and GetModel key on IBAD_ID alone. Typed reads pass the first table
 * of each DataSet through the private GetModel(DataRow), directly for one record or through
 * GetList(DataSet) for many. Three further queries (P_MathOrder, SP_IMPORTBILL_GetByDealID and
 * GetPageDealLogDetail) return their DataSet unmapped. Every call goes to
 * SqlHelper.LocalSqlServer.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using IDAL;
using Model;
using DBUtility;//Please add references
namespace SQLServerDAL
{
    /// <summary>
    /// 数据访问类:IMPORTBILL_ALIPAYDETAIL
    /// </summary>
    public class IMPORTBILL_ALIPAYDETAIL : IIMPORTBILL_ALIPAYDETAIL
    {
        public IMPORTBILL_ALIPAYDETAIL()
        { }
        #region  基本方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.IMPORTBILL_ALIPAYDETAIL model)
        {
            int result;
            // The assignments below address these sixteen parameters by index 0–15, so their order
            // must stay aligned with the array. The Decimal parameters are created without
            // explicit precision or scale.
            SqlParameter[] parameters = {					
					new SqlParameter("@IBAD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@IBAD_DETAILCODE", SqlDbType.VarChar,20),
					new SqlParameter("@IBAD_DO", SqlDbType.Int),
					new SqlParameter("@IBAD_DORESULT", SqlDbType.VarChar,200),
					new SqlParameter("@IBAD_OUTORDER", SqlDbType.VarChar,100),
					new SqlParameter("@IBAD_AM", SqlDbType.Decimal),
					new SqlParameter("@IBAD_DATE", SqlDbType.VarChar,100),
					new SqlParameter("@IBAD_IT", SqlDbType.VarChar,100),
					new SqlParameter("@IBAD_CID", SqlDbType.VarChar,100),
					new SqlParameter("@IBAD_CUSTOMER", SqlDbType.VarChar,100),
					new SqlParameter("@IBAD_IN", SqlDbType.Decimal),
					new SqlParameter("@IBAD_OUT", SqlDbType.Decimal),
					new SqlParameter("@IBAD_ADDRESS", SqlDbType.VarChar,100),
					new SqlParameter("@IBAD_CMDNAME", SqlDbType.VarChar,100),
					new SqlParameter("@IBAD_TYPE", SqlDbType.VarChar,100),
					new SqlParameter("@IBAD_TEXT", SqlDbType.VarChar,100)};
            // Only IBAD_DORESULT, IBAD_CMDNAME and IBAD_TEXT get a DBNull.Value fallback. Every
            // other field, including the remaining strings, is assigned as it is.
            parameters[0].Value = model.IBAD_ID;
            parameters[1].Value = model.IBAD_DETAILCODE;
            parameters[2].Value = model.IBAD_DO;
            if (model.IBAD_DORESULT != null)
                parameters[3].Value = model.IBAD_DORESULT;
            else
                parameters[3].Value = DBNull.Value;
            parameters[4].Value = model.IBAD_OUTORDER;
            parameters[5].Value = model.IBAD_AM;
            parameters[6].Value = model.IBAD_DATE;
            parameters[7].Value = model.IBAD_IT;
            parameters[8].Value = model.IBAD_CID;
            parameters[9].Value = model.IBAD_CUSTOMER;
            parameters[10].Value = model.IBAD_IN;
            parameters[11].Value = model.IBAD_OUT;
            parameters[12].Value = model.IBAD_ADDRESS;
            if (model.IBAD_CMDNAME != null)
                parameters[13].Value = model.IBAD_CMDNAME;
            else
                parameters[13].Value = DBNull.Value;
            parameters[14].Value = model.IBAD_TYPE;
            if (model.IBAD_TEXT != null)
                parameters[15].Value = model.IBAD_TEXT;
            else
                parameters[15].Value = DBNull.Value;

            // A positive result returns the IBAD_ID that was passed in, and zero or less returns
            // null. For example, result 1 returns model.IBAD_ID.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_IMPORTBILL_ALIPAYDETAIL_ADD", parameters, out result);
            if (result > 0)
                return model.IBAD_ID;
            else
                return null;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.IMPORTBILL_ALIPAYDETAIL model)
        {
            int result;
            // This array mirrors Add's parameters, sizes and order, and both feed the same
            // index-based assignments. Change them together.
            SqlParameter[] parameters = {					
					new SqlParameter("@IBAD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@IBAD_DETAILCODE", SqlDbType.VarChar,20),
					new SqlParameter("@IBAD_DO", SqlDbType.Int),
					new SqlParameter("@IBAD_DORESULT", SqlDbType.VarChar,200),
					new SqlParameter("@IBAD_OUTORDER", SqlDbType.VarChar,100),
					new SqlParameter("@IBAD_AM", SqlDbType.Decimal),
					new SqlParameter("@IBAD_DATE", SqlDbType.VarChar,100),
					new SqlParameter("@IBAD_IT", SqlDbType.VarChar,100),
					new SqlParameter("@IBAD_CID", SqlDbType.VarChar,100),
					new SqlParameter("@IBAD_CUSTOMER", SqlDbType.VarChar,100),
					new SqlParameter("@IBAD_IN", SqlDbType.Decimal),
					new SqlParameter("@IBAD_OUT", SqlDbType.Decimal),
					new SqlParameter("@IBAD_ADDRESS", SqlDbType.VarChar,100),
					new SqlParameter("@IBAD_CMDNAME", SqlDbType.VarChar,100),
					new SqlParameter("@IBAD_TYPE", SqlDbType.VarChar,100),
					new SqlParameter("@IBAD_TEXT", SqlDbType.VarChar,100)};
            parameters[0].Value = model.IBAD_ID;
            parameters[1].Value = model.IBAD_DETAILCODE;
            parameters[2].Value = model.IBAD_DO;
            if (model.IBAD_DORESULT != null)
                parameters[3].Value = model.IBAD_DORESULT;
            else
                parameters[3].Value = DBNull.Value;
            parameters[4].Value = model.IBAD_OUTORDER;
            parameters[5].Value = model.IBAD_AM;
            parameters[6].Value = model.IBAD_DATE;
            parameters[7].Value = model.IBAD_IT;
            parameters[8].Value = model.IBAD_CID;
            parameters[9].Value = model.IBAD_CUSTOMER;
            parameters[10].Value = model.IBAD_IN;
            parameters[11].Value = model.IBAD_OUT;
            parameters[12].Value = model.IBAD_ADDRESS;
            if (model.IBAD_CMDNAME != null)
                parameters[13].Value = model.IBAD_CMDNAME;
            else
                parameters[13].Value = DBNull.Value;
            parameters[14].Value = model.IBAD_TYPE;
            if (model.IBAD_TEXT != null)
                parameters[15].Value = model.IBAD_TEXT;
            else
                parameters[15].Value = DBNull.Value;

            // The update succeeds only when the out result is positive.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_IMPORTBILL_ALIPAYDETAIL_Update", parameters, out result);
            return result > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string IBAD_ID)
        {
            int result;
            SqlParameter[] parameters = { new SqlParameter("@IBAD_ID", SqlDbType.VarChar, 20) };
            parameters[0].Value = IBAD_ID;
            // Deletion by IBAD_ID succeeds only when the out result is positive.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_IMPORTBILL_ALIPAYDETAIL_Delete", parameters, out result);
            return result > 0;
        }
        ///<summary>
        ///是否存在该记录
        /// </summary>
        public bool Exists(string IBAD_ID)
        {
            int result;
            SqlParameter[] parameters = { new SqlParameter("@IBAD_ID", SqlDbType.VarChar, 20) };
            parameters[0].Value = IBAD_ID;
            // The helper's return value decides, not the out result. Exactly 1 means the record
            // exists, and any other value gives false.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_IMPORTBILL_ALIPAYDETAIL_Exists", parameters, out result) == 1;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.IMPORTBILL_ALIPAYDETAIL GetModel(string IBAD_ID)
        {
            SqlParameter[] parameters = { new SqlParameter("@IBAD_ID", SqlDbType.VarChar, 20) };
            parameters[0].Value = IBAD_ID;
            // Only the first row of the first table is mapped. No rows yields null.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_IMPORTBILL_ALIPAYDETAIL_GetModel", parameters, "ds");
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
        /// 得到一个List列表
        /// </summary>
        public IList<Model.IMPORTBILL_ALIPAYDETAIL> GetList()
        {
            SqlParameter[] parameters = { };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_IMPORTBILL_ALIPAYDETAIL_GetList", parameters, "ds");
            return GetList(ds);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IList<Model.IMPORTBILL_ALIPAYDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string sql;
            // This pages over [IMPORTBILL_ALIPAYDETAIL] with IBAD_ID as the key argument and null
            // for the field argument. pageCount and count come back from the helper, and the
            // generated SQL in sql is discarded.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[IMPORTBILL_ALIPAYDETAIL]", null, pageSize, pageIndex, fldSort, sort, strCondition, "IBAD_ID", false, out pageCount, out count, out sql);
            return GetList(ds);
        }
        /// <summary>
        /// This is the unpaged detail query. It passes IBAD_ID and PAYTYPE as VarChar 30, wider
        /// than the 20 used for IBAD_ID elsewhere in this class. The DataSet is returned as it is,
        /// not mapped to models, so callers read its columns by name.
        /// </summary>
        public DataSet GetDealLogDetail(string dealLogId, string payType)
        {
            SqlParameter[] parameters = new SqlParameter[]
             {
				  SqlHelper.MakeInParam("@IBAD_ID",SqlDbType.VarChar,30,dealLogId),
				  SqlHelper.MakeInParam("@PAYTYPE",SqlDbType.VarChar,30,payType)
             };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "P_MathOrder", parameters, "tblDealLogDetail");
        }

        /// <summary>
        /// dealId is sent as a single VarChar of up to 8000 characters. The resulting DataSet is
        /// returned without mapping.
        /// </summary>
        public DataSet GetByDealID(string dealId)
        {
            SqlParameter[] parameters = new SqlParameter[]
             {
				  SqlHelper.MakeInParam("@dealId",SqlDbType.VarChar,8000,dealId)
             };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_IMPORTBILL_GetByDealID", parameters, "tblPayDetail");
        }

        /// <summary>
        /// Reads sixteen columns from the row, and all of them are required. The DataRow indexer
        /// throws for any missing column, so only result sets that carry every IBAD_* column read
        /// here can be passed in.
        /// </summary>
        private Model.IMPORTBILL_ALIPAYDETAIL GetModel(DataRow r)
        {
            Model.IMPORTBILL_ALIPAYDETAIL model = new Model.IMPORTBILL_ALIPAYDETAIL();
            model.IBAD_ID = SqlHelper.GetString(r["IBAD_ID"]);
            model.IBAD_DETAILCODE = SqlHelper.GetString(r["IBAD_DETAILCODE"]);
            model.IBAD_DO = SqlHelper.GetInt(r["IBAD_DO"]);
            model.IBAD_DORESULT = SqlHelper.GetString(r["IBAD_DORESULT"]);
            model.IBAD_OUTORDER = SqlHelper.GetString(r["IBAD_OUTORDER"]);
            model.IBAD_AM = SqlHelper.GetDecimal(r["IBAD_AM"]);
            model.IBAD_DATE = SqlHelper.GetString(r["IBAD_DATE"]);
            model.IBAD_IT = SqlHelper.GetString(r["IBAD_IT"]);
            model.IBAD_CID = SqlHelper.GetString(r["IBAD_CID"]);
            model.IBAD_CUSTOMER = SqlHelper.GetString(r["IBAD_CUSTOMER"]);
            model.IBAD_IN = SqlHelper.GetDecimal(r["IBAD_IN"]);
            model.IBAD_OUT = SqlHelper.GetDecimal(r["IBAD_OUT"]);
            model.IBAD_ADDRESS = SqlHelper.GetString(r["IBAD_ADDRESS"]);
            model.IBAD_CMDNAME = SqlHelper.GetString(r["IBAD_CMDNAME"]);
            model.IBAD_TYPE = SqlHelper.GetString(r["IBAD_TYPE"]);
            model.IBAD_TEXT = SqlHelper.GetString(r["IBAD_TEXT"]);
            return model;
        }

        private IList<Model.IMPORTBILL_ALIPAYDETAIL> GetList(DataSet ds)
        {
            List<Model.IMPORTBILL_ALIPAYDETAIL> list = new List<Model.IMPORTBILL_ALIPAYDETAIL>();
            // An empty first table gives an empty list, never null. Order follows the rows as
            // returned.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                list.Add(GetModel(row));
            }
            return list;
        }

        /// <summary>
        /// 获取对账详细记录
        /// </summary>
        public DataSet GetDealLogDetail(string dealLogId, string payType, int startIndex, int pageSize, out int recordCount)
        {
            // The paged variant adds startIndex and pageSize as Int inputs. It places @recordCount
            // fifth, at index 4, which the lines below depend on.
            SqlParameter[] parameters = new SqlParameter[]
             {
				SqlHelper.MakeInParam("@IBAD_ID",SqlDbType.VarChar,30,dealLogId),
				SqlHelper.MakeInParam("@PAYTYPE",SqlDbType.VarChar,30,payType),
                SqlHelper.MakeInParam("@startIndex",SqlDbType.Int,4,startIndex),
				SqlHelper.MakeInParam("@pageSize",SqlDbType.Int,4,pageSize),
                SqlHelper.MakeInParam("@recordCount",SqlDbType.Int,4)
             };
            // The direction must be set to Output before the procedure runs, so the server's total
            // can be written back into parameters[4].
            parameters[4].Direction = ParameterDirection.Output;
            DataSet set = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "GetPageDealLogDetail", parameters, "tblOrder");
            // recordCount is read only after RunProcedure returns, because that is when the output
            // value is available. It holds the total reported by the procedure, while the DataSet
            // holds just the requested page.
            recordCount = Convert.ToInt32(parameters[4].Value);
            return set;
        }
    }
    #endregion  BasicMethod
}
