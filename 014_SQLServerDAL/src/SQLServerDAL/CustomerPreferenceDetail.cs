/*
 * Maps customer preference detail rows to and from Model.CustomerPreferenceDetail by calling
 * stored procedures through SqlHelper on the LocalSqlServer connection. Writes build a fixed
 * six-parameter array whose positions match the procedure parameters, and null optional strings
 * are turned into DBNull.Value. Reads fill a DataSet and pass each row through the private
 * GetModel(DataRow), which GetList(DataSet) applies to every row of the first table. The paging
 * overload reuses that same row mapping on the DataSet that SqlHelper.PageList returns, and the
 * class keeps no state between calls.
 */
using System;
using System.Data;
using System.Collections.Generic;
using IDAL;
using DBUtility;
using System.Data.SqlClient;
namespace SQLServerDAL
{
    /// <summary>
    /// 数据访问类:CustomerPreferenceDetail
    /// </summary>
    public class CustomerPreferenceDetail : ICustomerPreferenceDetail
    {
        /// <summary>
        /// No fields are kept, so one instance can serve any number of calls in any order.
        /// </summary>
        public CustomerPreferenceDetail()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.CustomerPreferenceDetail model)
        {
            int rowsAffected;
            // Parameter positions are fixed and the assignments below use them. Index 1, the
            // detail ID, is marked as output, so the ID is read back from the procedure instead of
            // being taken from the model.
            SqlParameter[] parameters = {
					new SqlParameter("@Preference_MainID", SqlDbType.VarChar,20),
					new SqlParameter("@Preference_DetailID", SqlDbType.Int),
					new SqlParameter("@Preference_DetailName", SqlDbType.VarChar,200),
					new SqlParameter("@Preference_DetailDescription", SqlDbType.VarChar,200),
					new SqlParameter("@Standby_Field1", SqlDbType.VarChar,20),
					new SqlParameter("@Standby_Field2", SqlDbType.VarChar,20)};
            parameters[0].Value = model.Preference_MainID;
            parameters[1].Direction = ParameterDirection.Output;
            parameters[2].Value = model.Preference_DetailName;
            // Optional text fields are sent as DBNull.Value when null, because ADO.NET treats a
            // parameter whose Value is null as not supplied. The main ID and name are passed as
            // the model holds them.
            if (model.Preference_DetailDescription != null)
                parameters[3].Value = model.Preference_DetailDescription;
            else
                parameters[3].Value = DBNull.Value;
            if (model.Standby_Field1 != null)
                parameters[4].Value = model.Standby_Field1;
            else
                parameters[4].Value = DBNull.Value;
            if (model.Standby_Field2 != null)
                parameters[5].Value = model.Standby_Field2;
            else
                parameters[5].Value = DBNull.Value;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerPreferenceDetail_ADD", parameters, out rowsAffected);
            // The output ID is read only when the procedure reports affected rows; otherwise 0 is
            // returned, so callers treat 0 as a failed insert.
            if (rowsAffected > 0)
                return (Int32)parameters[1].Value;
            else
                return 0;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.CustomerPreferenceDetail model)
        {
            int rowsAffected;
            // Same layout as Add, but here the detail ID is an input taken from the model, so the
            // existing key is sent to the procedure rather than read back.
            SqlParameter[] parameters = {
					new SqlParameter("@Preference_MainID", SqlDbType.VarChar,20),
					new SqlParameter("@Preference_DetailID", SqlDbType.Int),
					new SqlParameter("@Preference_DetailName", SqlDbType.VarChar,200),
					new SqlParameter("@Preference_DetailDescription", SqlDbType.VarChar,200),
					new SqlParameter("@Standby_Field1", SqlDbType.VarChar,20),
					new SqlParameter("@Standby_Field2", SqlDbType.VarChar,20)};
            parameters[0].Value = model.Preference_MainID;
            parameters[1].Value = model.Preference_DetailID;
            parameters[2].Value = model.Preference_DetailName;
            if (model.Preference_DetailDescription != null)
                parameters[3].Value = model.Preference_DetailDescription;
            else
                parameters[3].Value = DBNull.Value;
            if (model.Standby_Field1 != null)
                parameters[4].Value = model.Standby_Field1;
            else
                parameters[4].Value = DBNull.Value;
            if (model.Standby_Field2 != null)
                parameters[5].Value = model.Standby_Field2;
            else
                parameters[5].Value = DBNull.Value;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerPreferenceDetail_Update", parameters, out rowsAffected);
            // True only when at least one row is reported changed; a call that changes nothing
            // yields false.
            return rowsAffected > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int Preference_DetailID)
        {
            int rowsAffected;
            SqlParameter[] parameters = {
					new SqlParameter("@Preference_DetailID", SqlDbType.Int)};
            parameters[0].Value = Preference_DetailID;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerPreferenceDetail_Delete", parameters, out rowsAffected);
            return rowsAffected > 0;
        }

        /// <summary>
        ///  得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            SqlParameter[] parameters = { };
            int rowsAffected;
            // The procedure's own return value is passed straight back as the result; the out row
            // count is discarded.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerPreferenceDetail_GetMaxId", parameters, out rowsAffected);
        }
        /// <summary>
        ///  是否存在该记录
        /// </summary>
        public bool Exists(int Preference_DetailID)
        {
            int rowsAffected;
            SqlParameter[] parameters = {
					new SqlParameter("@Preference_DetailID", SqlDbType.Int)			};
            parameters[0].Value = Preference_DetailID;

            // The procedure's return value is compared with exactly 1, so any other value, such as
            // 0 or 2, reads as not existing.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerPreferenceDetail_Exists", parameters, out rowsAffected) == 1;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.CustomerPreferenceDetail GetModel(int Preference_DetailID)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@Preference_DetailID", SqlDbType.Int)			};
            parameters[0].Value = Preference_DetailID;

            // The table name "ds" only labels the result; the code below reads Tables[0] whatever
            // it is called.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerPreferenceDetail_GetModel", parameters, "ds");
            // Only the first row is mapped; an empty result gives null, so callers must check for
            // it.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                return GetModel(dr);
            }
            else
                return null;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.CustomerPreferenceDetail> GetList()
        {
            SqlParameter[] parameters = { };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerPreferenceDetail_GetList", parameters, "ds");
            return GetList(ds);
        }

        /// <summary>
        /// 分页获得数据列表
        /// </summary>
        public IList<Model.CustomerPreferenceDetail> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string reCount;
            // Paging is handed to SqlHelper.PageList for the CustomerPreferenceDetail table, with
            // Preference_DetailID as the key column. Page and row totals come back through the out
            // parameters, and reCount is not used.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[CustomerPreferenceDetail]", null, pageSize, pageIndex, fldSort, sort, strCondition, "Preference_DetailID", false, out pageCount, out count, out reCount);
            return GetList(ds);
        }

        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// Reads columns by name, so every procedure and the paged query must return all six
        /// columns, or the DataRow indexer throws ArgumentException. SqlHelper.GetString and GetInt
        /// do the type conversion.
        /// </summary>
        private Model.CustomerPreferenceDetail GetModel(DataRow r)
        {
            Model.CustomerPreferenceDetail model = new Model.CustomerPreferenceDetail();
            model.Preference_MainID = SqlHelper.GetString(r["Preference_MainID"]);
            model.Preference_DetailID = SqlHelper.GetInt(r["Preference_DetailID"]);
            model.Preference_DetailName = SqlHelper.GetString(r["Preference_DetailName"]);
            model.Preference_DetailDescription = SqlHelper.GetString(r["Preference_DetailDescription"]);
            model.Standby_Field1 = SqlHelper.GetString(r["Standby_Field1"]);
            model.Standby_Field2 = SqlHelper.GetString(r["Standby_Field2"]);
            return model;
        }

        /// <summary>
        /// Keeps the row order of the first table; an empty table gives an empty list, never null.
        /// </summary>
        private IList<Model.CustomerPreferenceDetail> GetList(DataSet ds)
        {
            List<Model.CustomerPreferenceDetail> list = new List<Model.CustomerPreferenceDetail>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                list.Add(GetModel(dr));
            }
            return list;
        }

       
        /// <summary>
        /// Unlike the other reads, this returns the raw DataSet with its table named
        /// tblPreferences, so callers read the columns themselves instead of getting models.
        /// </summary>
        public DataSet GetByMainID(string mainId)
        {
            SqlParameter[] parameters ={ SqlHelper.MakeInParam("@mainId",SqlDbType.VarChar,20,mainId) };
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "SP_PreferenceDetail_GetByMainID",parameters,"tblPreferences");
        }
        #endregion  ExtensionMethod
    }
}
