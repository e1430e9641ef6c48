/*
 * Maps Model.DPCategory objects to stored procedures on SqlHelper.LocalSqlServer, using the same
 * pattern as CollocationArticle except that the key DP_ID is an int produced by the database. Add
 * sends DP_ID as an output parameter and returns the value written back into it, so callers learn
 * the new key. Update, Delete, Exists and GetModel send DP_ID as input. Reads go through the
 * private GetList(DataSet) and GetModel(DataRow) pair, so the single lookup and both list methods
 * share one column mapping. DPCategory_Ext.cs holds a second set of insert, update and delete
 * methods that take loose arguments instead of a model.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using DBUtility;
using IDAL;
using Model;


namespace SQLServerDAL
{
    public partial class DPCategory:IDPCategory
    {
        public DPCategory() { }
        /// <summary>
        /// Returns the DP_ID written back during the insert, or 0 when no row was affected, so a
        /// caller cannot tell a failure from a key of 0.
        /// </summary>
        public int Add(Model.DPCategory model)
        {
            int rowsAffected;
            SqlParameter[] parameters = {
                    new SqlParameter("@DP_ID", SqlDbType.Int),
                    new SqlParameter("@DP_Name", SqlDbType.VarChar,100),
                    new SqlParameter("@DP_FCODE", SqlDbType.Int),
                    new SqlParameter("@DP_Path", SqlDbType.VarChar,255),
                    new SqlParameter("@DP_Level", SqlDbType.Int),
                    new SqlParameter("@DP_Order", SqlDbType.Int),
                    new SqlParameter("@DP_ISDEL", SqlDbType.Int),
                    new SqlParameter("@DP_Note", SqlDbType.VarChar,255),
                    new SqlParameter("@BYZD1", SqlDbType.VarChar,100),
                    new SqlParameter("@BYZD2", SqlDbType.VarChar,100)};
            // DP_ID is marked Output and given no value, so whatever model.DP_ID holds is ignored
            // on insert.
            parameters[0].Direction = ParameterDirection.Output;

            // Assignment starts at index 1 because slot 0 is the output key.
            parameters[1].Value = model.DP_Name;
            parameters[2].Value = model.DP_FCODE;
            // Null strings become DBNull. The int fields are value types and are sent unchecked.
            if (model.DP_Path != null)
                parameters[3].Value = model.DP_Path;
            else
                parameters[3].Value = DBNull.Value;
            parameters[4].Value = model.DP_Level;
            parameters[5].Value = model.DP_Order;
            parameters[6].Value = model.DP_ISDEL;
            if (model.DP_Note != null)
                parameters[7].Value = model.DP_Note;
            else
                parameters[7].Value = DBNull.Value;
            if (model.BYZD1 != null)
                parameters[8].Value = model.BYZD1;
            else
                parameters[8].Value = DBNull.Value;
            if (model.BYZD2 != null)
                parameters[9].Value = model.BYZD2;
            else
                parameters[9].Value = DBNull.Value;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_DPCategory_ADD", parameters,out rowsAffected);
            // The output value is read only on success, and it is unboxed with a direct cast to
            // int.
            if (rowsAffected > 0)
                return (int)parameters[0].Value;
            else
                return 0;
        }

        /// <summary>
        /// Unlike Add, DP_ID is an input taken from the model and selects the row to change.
        /// Returns true when at least one row was affected.
        /// </summary>
        public bool Update(Model.DPCategory model)
        {
            int rowsAffected;
            SqlParameter[] parameters = {
                    new SqlParameter("@DP_ID", SqlDbType.Int),
                    new SqlParameter("@DP_Name", SqlDbType.VarChar,100),
                    new SqlParameter("@DP_FCODE", SqlDbType.Int),
                    new SqlParameter("@DP_Path", SqlDbType.VarChar,255),
                    new SqlParameter("@DP_Level", SqlDbType.Int),
                    new SqlParameter("@DP_Order", SqlDbType.Int),
                    new SqlParameter("@DP_ISDEL", SqlDbType.Int),
                    new SqlParameter("@DP_Note", SqlDbType.VarChar,255),
                    new SqlParameter("@BYZD1", SqlDbType.VarChar,100),
                    new SqlParameter("@BYZD2", SqlDbType.VarChar,100)};

            parameters[0].Value = model.DP_ID;
            parameters[1].Value = model.DP_Name;
            parameters[2].Value = model.DP_FCODE;
            if (model.DP_Path != null)
                parameters[3].Value = model.DP_Path;
            else
                parameters[3].Value = DBNull.Value;
            parameters[4].Value = model.DP_Level;
            parameters[5].Value = model.DP_Order;
            parameters[6].Value = model.DP_ISDEL;
            if (model.DP_Note != null)
                parameters[7].Value = model.DP_Note;
            else
                parameters[7].Value = DBNull.Value;
            if (model.BYZD1 != null)
                parameters[8].Value = model.BYZD1;
            else
                parameters[8].Value = DBNull.Value;
            if (model.BYZD2 != null)
                parameters[9].Value = model.BYZD2;
            else
                parameters[9].Value = DBNull.Value;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_DPCategory_Update", parameters,out rowsAffected);
            return rowsAffected > 0;
        }

        /// <summary>
        /// Returns true only when the helper reports at least one affected row.
        /// </summary>
        public bool Delete(int DP_ID)
        {
            int rowsAffected;
            SqlParameter[] parameters = {
					new SqlParameter("@DP_ID", SqlDbType.Int)			};
            parameters[0].Value = DP_ID;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_DPCategory_Delete", parameters,out rowsAffected);
            return rowsAffected > 0;
        }

        /// <summary>
        /// Sends no parameters and returns RunProcedure's int result directly; rowsAffected is
        /// filled but not used.
        /// </summary>
        public int GetMaxId()
        {
            int rowsAffected;
            SqlParameter[] parameters = {
					};
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_DPCategory_GetMaxId", parameters, out rowsAffected);
        }

        /// <summary>
        /// Only a return value of exactly 1 from RunProcedure counts as existing; rowsAffected
        /// plays no part.
        /// </summary>
        public bool Exists(int DP_ID)
        {
            int rowsAffected;
            SqlParameter[] parameters = {
					new SqlParameter("@DP_ID", SqlDbType.Int)			};
            parameters[0].Value = DP_ID;

            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_DPCategory_Exists", parameters, out rowsAffected) == 1;
        }

        /// <summary>
        /// Maps only the first row of the first table, and returns null when the procedure returns
        /// no rows.
        /// </summary>
        public Model.DPCategory GetModel(int DP_ID)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@DP_ID", SqlDbType.Int)			};
            parameters[0].Value = DP_ID;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_DPCategory_GetModel", parameters, "ds");
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                return GetModel(dr);
            }
            else
                return null;
        }
        /// <summary>
        /// No arguments are sent, and every row in the first returned table becomes a model.
        /// </summary>
        public IList<Model.DPCategory> GetList()
        {
            SqlParameter[] parameters = { };

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_DPCategory_GetList", parameters, "ds");
            return GetList(ds);
        }

        /// <summary>
        /// Calls PageList over [DPCategory] with DP_ID as the key column. The sort field, direction
        /// and condition, plus the pageCount and count outputs, pass straight through.
        /// </summary>
        public IList<Model.DPCategory> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            // Receives the helper's generated SQL, which is then dropped.
            String strSql = String.Empty;

            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, @"[DPCategory]", null, pageSize, pageIndex, fldSort, sort, strCondition, @"DP_ID", false, out pageCount, out count, out strSql);
            return GetList(ds);
        }
        /// <summary>
        /// All ten named columns must be present in the row, or the DataRow indexer throws. This
        /// one mapper serves GetModel(int), GetList() and the paged GetList.
        /// </summary>
        private Model.DPCategory GetModel(DataRow r)
        {
            Model.DPCategory model = new Model.DPCategory();
            model.DP_ID = SqlHelper.GetInt(r["DP_ID"]);
            model.DP_Name = SqlHelper.GetString(r["DP_Name"]);
            model.DP_FCODE = SqlHelper.GetInt(r["DP_FCODE"]);
            model.DP_Path = SqlHelper.GetString(r["DP_Path"]);
            model.DP_Level = SqlHelper.GetInt(r["DP_Level"]);
            model.DP_Order = SqlHelper.GetInt(r["DP_Order"]);
            model.DP_ISDEL = SqlHelper.GetInt(r["DP_ISDEL"]);
            model.DP_Note = SqlHelper.GetString(r["DP_Note"]);
            model.BYZD1 = SqlHelper.GetString(r["BYZD1"]);
            model.BYZD2 = SqlHelper.GetString(r["BYZD2"]);
            return model;
        }

        /// <summary>
        /// Reads Tables[0] only; an empty table gives an empty list.
        /// </summary>
        private IList<Model.DPCategory> GetList(DataSet ds)
        {
            List<Model.DPCategory> list = new List<Model.DPCategory>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                list.Add(GetModel(r));
            }
            return list;
        }
    }
}
