/*
 * Maps customer-type change documents between Model.CustomerTypeChangeDocMain objects and SQL
 * Server. Each call builds a fresh SqlParameter array and hands it to SqlHelper on the
 * LocalSqlServer connection, so no state is kept between calls. Add, Update and Delete judge
 * success by the affected-row count, while Exists judges it by the helper's return value. GetModel
 * and both GetList overloads turn the first result table into models through the private
 * GetModel(DataRow), which GetList(DataSet) applies to every row. GetNewID and GetMain read output
 * parameters after their procedure runs, and GetMain and GetMainById hand back the raw DataSet.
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
    /// 数据访问类:CustomerTypeChangeDocMain
    /// </summary>
    public class CustomerTypeChangeDocMain : ICustomerTypeChangeDocMain
    {
        public CustomerTypeChangeDocMain()
        { }
        #region  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.CustomerTypeChangeDocMain model)
        {

            // The index assignments below depend on this order. Unlike Update, Add sends no
            // @Change_Check or @Change_Delete, so the later indexes here sit lower than in Update:
            // the checker is 4 here and 5 there, and the deleter is 6 here and 8 there.
            SqlParameter[] parameters = {
					new SqlParameter("@Change_ID", SqlDbType.VarChar,20),
					new SqlParameter("@Change_Type", SqlDbType.VarChar,20),
					new SqlParameter("@Change_Creator", SqlDbType.VarChar,20),
					new SqlParameter("@Change_CreateDate", SqlDbType.DateTime),
					new SqlParameter("@Change_Checker", SqlDbType.VarChar,20),
					new SqlParameter("@Change_CheckDate", SqlDbType.DateTime),
					new SqlParameter("@Change_Deleter", SqlDbType.VarChar,20),
					new SqlParameter("@Change_DeleteDate", SqlDbType.DateTime),
					new SqlParameter("@BYZD1", SqlDbType.Int),
					new SqlParameter("@BYZD2", SqlDbType.Int),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD5", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD6", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD7", SqlDbType.DateTime),
					new SqlParameter("@BYZD8", SqlDbType.DateTime)};

            // The key, creator and create date go in without checks. Optional strings such as
            // Change_Type are sent as DBNull when they are null.
            parameters[0].Value = model.Change_ID;
            if (model.Change_Type != null)
                parameters[1].Value = model.Change_Type;
            else
                parameters[1].Value = DBNull.Value;

            parameters[2].Value = model.Change_Creator;
            parameters[3].Value = model.Change_CreateDate;

            if (model.Change_Checker != null)
                parameters[4].Value = model.Change_Checker;
            else
                parameters[4].Value = DBNull.Value;

            // DateTime.MinValue is the "not set" marker for these non-nullable dates. An
            // unassigned date is sent as DBNull, because MinValue lies before the earliest value
            // SqlDbType.DateTime can hold.
            if (model.Change_CheckDate != DateTime.MinValue)
                parameters[5].Value = model.Change_CheckDate;
            else
                parameters[5].Value = DBNull.Value;

            if (model.Change_Deleter != null)
                parameters[6].Value = model.Change_Deleter;
            else
                parameters[6].Value = DBNull.Value;

            if (model.Change_DeleteDate != DateTime.MinValue)
                parameters[7].Value = model.Change_DeleteDate;
            else
                parameters[7].Value = DBNull.Value;
            // BYZD1 to BYZD6 are copied straight from the model with no DBNull mapping.
            parameters[8].Value = model.BYZD1;
            parameters[9].Value = model.BYZD2;
            parameters[10].Value = model.BYZD3;
            parameters[11].Value = model.BYZD4;
            parameters[12].Value = model.BYZD5;
            parameters[13].Value = model.BYZD6;
            // This is the same MinValue test written as a conditional. The (object) cast gives
            // both branches a common type, so either a DateTime or DBNull.Value can be chosen.
            parameters[14].Value = model.BYZD7 != DateTime.MinValue ? (object)model.BYZD7 : DBNull.Value;
            parameters[15].Value = model.BYZD8 != DateTime.MinValue ? (object)model.BYZD8 : DBNull.Value;

            int rowsAffected;

            // The helper fills rowsAffected as an out value, and that count is the only success
            // signal used here. The helper's return value is ignored.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerTypeChangeDocMain_ADD", parameters, out rowsAffected);

            // On success the caller gets back the Change_ID it supplied, so Add never creates a
            // key itself. Zero affected rows gives null.
            if (rowsAffected > 0)
                return model.Change_ID;
            else
                return null;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.CustomerTypeChangeDocMain model)
        {

            // Update carries two more parameters than Add: @Change_Check at index 4 and
            // @Change_Delete at index 7. Every later index is shifted by them.
            SqlParameter[] parameters = {
					new SqlParameter("@Change_ID", SqlDbType.VarChar,20),
					new SqlParameter("@Change_Type", SqlDbType.VarChar,20),
					new SqlParameter("@Change_Creator", SqlDbType.VarChar,20),
					new SqlParameter("@Change_CreateDate", SqlDbType.DateTime),
					new SqlParameter("@Change_Check", SqlDbType.Int),
					new SqlParameter("@Change_Checker", SqlDbType.VarChar,20),
					new SqlParameter("@Change_CheckDate", SqlDbType.DateTime),
					new SqlParameter("@Change_Delete", SqlDbType.Int),
					new SqlParameter("@Change_Deleter", SqlDbType.VarChar,20),
					new SqlParameter("@Change_DeleteDate", SqlDbType.DateTime),
					new SqlParameter("@BYZD1", SqlDbType.Int),
					new SqlParameter("@BYZD2", SqlDbType.Int),
					new SqlParameter("@BYZD3", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD4", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD5", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD6", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD7", SqlDbType.DateTime),
					new SqlParameter("@BYZD8", SqlDbType.DateTime)};

            parameters[0].Value = model.Change_ID;
            if (model.Change_Type != null)
                parameters[1].Value = model.Change_Type;
            else
                parameters[1].Value = DBNull.Value;

            parameters[2].Value = model.Change_Creator;
            parameters[3].Value = model.Change_CreateDate;
            // Change_Check and Change_Delete are copied as they are. They are the only values here
            // that Add never writes.
            parameters[4].Value = model.Change_Check;

            if (model.Change_Checker != null)
                parameters[5].Value = model.Change_Checker;
            else
                parameters[5].Value = DBNull.Value;

            // This uses the same MinValue-to-DBNull rule as Add, so an update can clear a stored
            // check or delete date by leaving the model's date unset.
            if (model.Change_CheckDate != DateTime.MinValue)
                parameters[6].Value = model.Change_CheckDate;
            else
                parameters[6].Value = DBNull.Value;
            parameters[7].Value = model.Change_Delete;

            if (model.Change_Deleter != null)
                parameters[8].Value = model.Change_Deleter;
            else
                parameters[8].Value = DBNull.Value;

            if (model.Change_DeleteDate != DateTime.MinValue)
                parameters[9].Value = model.Change_DeleteDate;
            else
                parameters[9].Value = DBNull.Value;
            parameters[10].Value = model.BYZD1;
            parameters[11].Value = model.BYZD2;
            parameters[12].Value = model.BYZD3;
            parameters[13].Value = model.BYZD4;
            parameters[14].Value = model.BYZD5;
            parameters[15].Value = model.BYZD6;
            parameters[16].Value = model.BYZD7 != DateTime.MinValue ? (object)model.BYZD7 : DBNull.Value;
            parameters[17].Value = model.BYZD8 != DateTime.MinValue ? (object)model.BYZD8 : DBNull.Value;

            int rowsAffected;

            // Success again rests only on the out count. Zero affected rows gives false rather
            // than an exception.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerTypeChangeDocMain_Update", parameters, out rowsAffected);

            if (rowsAffected > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string Change_ID)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@Change_ID", SqlDbType.VarChar,20)};
            parameters[0].Value = Change_ID;

            int rowsAffected;

            // Delete sends only the key. The procedure decides what removing the record means, and
            // the method only reports whether any row was affected.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerTypeChangeDocMain_Delete", parameters, out rowsAffected);

            if (rowsAffected > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string Change_ID)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@Change_ID", SqlDbType.VarChar,20)};
            parameters[0].Value = Change_ID;

            int rowsAffected;
            int result;
            // Here the method reads the helper's return value, not rowsAffected. Exactly 1 means
            // the record exists, and any other value, including 0, gives false.
            result = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerTypeChangeDocMain_Exists", parameters, out rowsAffected);
            return (result == 1);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.CustomerTypeChangeDocMain GetModel(string Change_ID)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@Change_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = Change_ID;

            // The table is named "ds", but only Tables[0] is read. If the procedure returns
            // several rows, only the first one is mapped.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerTypeChangeDocMain_GetModel", parameters, "ds");
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow r = ds.Tables[0].Rows[0];
                return GetModel(r);
            }
            else
            {
                // When no row matches, the method returns null, not an empty model, so callers
                // must check for null before using the result.
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.CustomerTypeChangeDocMain> GetList()
        {

            // An empty array is still passed because the helper overload used here takes a
            // parameter array.
            SqlParameter[] parameters = { };

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerTypeChangeDocMain_GetList", parameters, "ds");
            return GetList(ds);
        }

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public IList<Model.CustomerTypeChangeDocMain> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {

            string sqlOut;
            // Paging is handed to the helper for the [CustomerTypeChangeDocMain] table, with
            // Change_ID as the key column. The helper fills pageCount and count, and the returned
            // SQL text in sqlOut is discarded.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[CustomerTypeChangeDocMain]", null, pageSize, pageIndex, fldSort, sort, strCondition, "Change_ID", false, out pageCount, out count, out sqlOut);
            return GetList(ds);
        }


        /// <summary>
        /// Every column is read by name, so a result set that lacks any of them makes the DataRow
        /// indexer throw ArgumentException. All of the list and single-record readers share this
        /// mapping.
        /// </summary>
        private Model.CustomerTypeChangeDocMain GetModel(DataRow r)
        {
            Model.CustomerTypeChangeDocMain model = new Model.CustomerTypeChangeDocMain();


            model.Change_ID = SqlHelper.GetString(r["Change_ID"]);
            model.Change_Type = SqlHelper.GetString(r["Change_Type"]);
            model.Change_Creator = SqlHelper.GetString(r["Change_Creator"]);
            model.Change_CreateDate = SqlHelper.GetDateTime(r["Change_CreateDate"]);
            model.Change_Check = SqlHelper.GetInt(r["Change_Check"]);
            model.Change_Checker = SqlHelper.GetString(r["Change_Checker"]);
            model.Change_CheckDate = SqlHelper.GetDateTime(r["Change_CheckDate"]);
            model.Change_Delete = SqlHelper.GetInt(r["Change_Delete"]);
            model.Change_Deleter = SqlHelper.GetString(r["Change_Deleter"]);
            model.Change_DeleteDate = SqlHelper.GetDateTime(r["Change_DeleteDate"]);
            model.BYZD1 = SqlHelper.GetInt(r["BYZD1"]);
            model.BYZD2 = SqlHelper.GetInt(r["BYZD2"]);
            model.BYZD3 = SqlHelper.GetString(r["BYZD3"]);
            model.BYZD4 = SqlHelper.GetString(r["BYZD4"]);
            model.BYZD5 = SqlHelper.GetString(r["BYZD5"]);
            model.BYZD6 = SqlHelper.GetString(r["BYZD6"]);
            model.BYZD7 = SqlHelper.GetDateTime(r["BYZD7"]);
            model.BYZD8 = SqlHelper.GetDateTime(r["BYZD8"]);
            return model;
        }

        /// <summary>
        /// Rows of the first table are mapped in the order they arrive. An empty table gives an
        /// empty list, never null.
        /// </summary>
        private IList<Model.CustomerTypeChangeDocMain> GetList(DataSet ds)
        {
            IList<Model.CustomerTypeChangeDocMain> list = new List<Model.CustomerTypeChangeDocMain>();

            foreach (DataRow r in ds.Tables[0].Rows)
            {

                list.Add(GetModel(r));
            }

            return list;
        }
        #endregion  ExtensionMethod

        public string GetNewID()
        {
            int res = 0;

            // @m carries a fixed code string into GETDM. @RES starts at 0, but that value does not
            // matter because it becomes an output parameter.
            SqlParameter[] parms = {  SqlHelper.MakeInParam("@m",SqlDbType.VarChar,20,"300400108"),
					SqlHelper.MakeInParam("@RES",SqlDbType.VarChar,20,res)};
            // Direction must be set before the call, and @RES only holds GETDM's result once
            // RunProcedure has returned.
            parms[1].Direction = ParameterDirection.Output;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "GETDM", parms);
            // The output value is returned as text whatever its SQL type.
            return parms[1].Value.ToString();
        }

        /// <summary>
        /// 查询主表信息
        /// </summary>
        /// <param name="startIndex">开始条数</param>
        /// <param name="pageSize">每页多少条</param>
        /// <param name="where">查询条件</param>
        /// <param name="recordCount">输出参数，记录总数</param>
        /// <returns></returns>
        public DataSet GetMain(int startIndex, int pageSize, string where, out int recordCount)
        {
            // @recordCount is given no value because it is used only for output.
            SqlParameter[] parms = {
		                            SqlHelper.MakeInParam("@startIndex",SqlDbType.Int,4,startIndex),
		                            SqlHelper.MakeInParam("@pageSize",SqlDbType.Int,4,pageSize),
		                            SqlHelper.MakeInParam("@where",SqlDbType.VarChar,200,where),
		                            SqlHelper.MakeInParam("@recordCount",SqlDbType.Int,4)
		                            };
            parms[3].Direction = ParameterDirection.Output;
            // The output parameter is read only after the DataSet has been filled, which is the
            // point at which its value is available.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_CustomerTypeChangeDocMain_GetMain", parms, "tbl");
            // The count comes from the procedure's output, separate from the rows of the page that
            // are in the DataSet.
            recordCount = Convert.ToInt32(parms[3].Value);
            return ds;
        }
        /// <summary>
        /// 查询单条记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataSet GetMainById(string id)
        {
            SqlParameter[] parms = {
		                            SqlHelper.MakeInParam("@id",SqlDbType.VarChar,20,id)
		                            };
            // Unlike GetModel, this returns the unmapped DataSet with its table named "tblMain",
            // so callers read the columns themselves.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_CustomerTypeChangeDocMain_GetMainById", parms, "tblMain");
        }

        #endregion  BasicMethod
    }
}
