/*
 * Stores which preference detail a customer has chosen, as rows keyed by CustomerID, through
 * stored procedures that SqlHelper runs on LocalSqlServer. Add, Update, Delete and Exists send a
 * small parameter array and judge the outcome from the affected-row count or the procedure's
 * return value. The read methods fill a DataSet and map its rows with the private
 * GetModel(DataRow). Delete, Exists and GetModel identify records by CustomerID alone.
 */
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using IDAL;
using DBUtility;
namespace SQLServerDAL
{
    /// <summary>
    /// 数据访问类:CustomerPreferenceRelation
    /// </summary>
    public class CustomerPreferenceRelation : ICustomerPreferenceRelation
    {
        public CustomerPreferenceRelation()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.CustomerPreferenceRelation model)
        {
            int rowsAffected;
            // Parameter order is customer, main preference, then detail ID. No DBNull substitution
            // is made, so all three values are sent exactly as the model holds them.
            SqlParameter[] parameters = {
					new SqlParameter("@CustomerID", SqlDbType.VarChar,20),
					new SqlParameter("@PreferenceMainID", SqlDbType.VarChar,20),
					new SqlParameter("@PreferenceDetailID", SqlDbType.Int)};
            parameters[0].Value = model.CustomerID;
            parameters[1].Value = model.PreferenceMainID;
            parameters[2].Value = model.PreferenceDetailID;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerPreferenceRelation_ADD", parameters, out rowsAffected);
            // On success the caller's own CustomerID is returned as the key. When no row is
            // reported the result is null, so null signals failure.
            if (rowsAffected > 0)
                return model.CustomerID;
            else
                return null;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.CustomerPreferenceRelation model)
        {
            int rowsAffected;
            SqlParameter[] parameters = {
					new SqlParameter("@CustomerID", SqlDbType.VarChar,20),
					new SqlParameter("@PreferenceMainID", SqlDbType.VarChar,20),
					new SqlParameter("@PreferenceDetailID", SqlDbType.Int)};
            parameters[0].Value = model.CustomerID;
            parameters[1].Value = model.PreferenceMainID;
            parameters[2].Value = model.PreferenceDetailID;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerPreferenceRelation_Update", parameters, out rowsAffected);
            // Success means at least one affected row; a count of 0 gives false.
            return rowsAffected > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string CustomerID)
        {
            int rowsAffected;
            SqlParameter[] parameters = {
					new SqlParameter("@CustomerID", SqlDbType.VarChar,20)};
            parameters[0].Value = CustomerID;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerPreferenceRelation_Delete", parameters, out rowsAffected);
            // True when the procedure reports any removed rows; a CustomerID with no rows gives
            // false.
            return rowsAffected > 0;
        }
        /// <summary>
        ///  是否存在该记录
        /// </summary>
        public bool Exists(string CustomerID)
        {
            int rowsAffected;
            SqlParameter[] parameters = {
					new SqlParameter("@CustomerID", SqlDbType.VarChar,20)			};
            parameters[0].Value = CustomerID;

            // Only a return value of exactly 1 counts as existing; any other value gives false.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerPreferenceRelation_Exists", parameters, out rowsAffected) == 1;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.CustomerPreferenceRelation GetModel(string CustomerID)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@CustomerID", SqlDbType.VarChar,20)			};
            parameters[0].Value = CustomerID;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerPreferenceRelation_GetModel", parameters, "ds");
            // If several rows come back for the CustomerID, only the first is mapped; no rows
            // gives null.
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
        public IList<Model.CustomerPreferenceRelation> GetList()
        {
            SqlParameter[] parameters = { };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CustomerPreferenceRelation_GetList", parameters, "ds");
            return GetList(ds);
        }

        /// <summary>
        /// 分页获得数据列表
        /// </summary>
        public IList<Model.CustomerPreferenceRelation> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string reCount;
            // Uses the same paging path as the other classes, with CustomerID as the key column
            // handed to PageList. The page and row totals come back through the outs, and reCount
            // is discarded.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[CustomerPreferenceRelation]", null, pageSize, pageIndex, fldSort, sort, strCondition, "CustomerID", false, out pageCount, out count, out reCount);
            return GetList(ds);
        }

        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// Column names must match the procedure's result set. PreferenceDetailID goes through
        /// GetInt, while the two other IDs are read as strings.
        /// </summary>
        private Model.CustomerPreferenceRelation GetModel(DataRow r)
        {
            Model.CustomerPreferenceRelation model = new Model.CustomerPreferenceRelation();
            model.CustomerID = SqlHelper.GetString(r["CustomerID"]);
            model.PreferenceMainID = SqlHelper.GetString(r["PreferenceMainID"]);
            model.PreferenceDetailID = SqlHelper.GetInt(r["PreferenceDetailID"]);
            return model;
        }

        /// <summary>
        /// Builds one model per row of the first table, in result order; an empty table yields an
        /// empty list.
        /// </summary>
        private IList<Model.CustomerPreferenceRelation> GetList(DataSet ds)
        {
            List<Model.CustomerPreferenceRelation> list = new List<Model.CustomerPreferenceRelation>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                list.Add(GetModel(dr));
            }
            return list;
        }

        #endregion  ExtensionMethod
    }
}
