/*
 * Maps TYLX_SHUXING rows to and from Model.TYLX_SHUXING by calling stored procedures through
 * DBUtility.SqlHelper on the LocalSqlServer connection. Add, Update and Delete fill a SqlParameter
 * array by position and judge success from the helper's errorcode out value. Reads fetch a DataSet
 * and pass each row through the private GetModel(DataRow), the single place where column names are
 * mapped to properties. The class keeps no fields, so every call builds its own parameters and the
 * methods can be called in any order.
 */
namespace SQLServerDAL
{
    using IDAL;
    using Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;

    public class TYLX_SHUXING : ITYLX_SHUXING
    {
        public int Add(Model.TYLX_SHUXING model)
        {
            int errorcode;
            SqlParameter[] arParms = new SqlParameter[] { new SqlParameter("@ID", SqlDbType.Int), new SqlParameter("@LXID", SqlDbType.Int), new SqlParameter("@SXID", SqlDbType.Int), new SqlParameter("@BYZD1", SqlDbType.Int), new SqlParameter("@BYZD2", SqlDbType.VarChar, 50) };
            // @ID is output-only, so it gets no Value here; the procedure fills it, and it is read
            // back after the call.
            arParms[0].Direction = ParameterDirection.Output;
            arParms[1].Value = model.LXID;
            arParms[2].Value = model.SXID;
            arParms[3].Value = model.BYZD1;
            // A null BYZD2 is sent as DBNull.Value because ADO.NET treats a parameter whose Value
            // is null as not supplied, rather than as SQL NULL.
            if (model.BYZD2 != null)
            {
                arParms[4].Value = model.BYZD2;
            }
            else
            {
                arParms[4].Value = DBNull.Value;
            }
            DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_TYLX_SHUXING_ADD", arParms, out errorcode);
            // The output @ID is read and cast only on this branch; when errorcode is not positive
            // the method returns 0 without touching it.
            if (errorcode > 0)
            {
                return (int) arParms[0].Value;
            }
            return 0;
        }

        /// <summary>
        /// Deletes by the LXID/SXID pair rather than by ID, and returns true only when errorcode is
        /// positive.
        /// </summary>
        public bool Delete(int LXID, int SXID)
        {
            int errorcode;
            SqlParameter[] arParms = new SqlParameter[] { new SqlParameter("@LXID", SqlDbType.Int), new SqlParameter("@SXID", SqlDbType.Int) };
            arParms[0].Value = LXID;
            arParms[1].Value = SXID;
            DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_TYLX_SHUXING_Delete", arParms, out errorcode);
            return (errorcode > 0);
        }

        public bool Exists(int ID)
        {
            int errorcode;
            SqlParameter[] arParms = new SqlParameter[] { new SqlParameter("@ID", SqlDbType.Int) };
            arParms[0].Value = ID;
            // The helper's return value is used here, not errorcode, and only exactly 1 counts as
            // present, so 0 or any value above 1 gives false.
            return (DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_TYLX_SHUXING_Exists", arParms, out errorcode) == 1);
        }

        /// <summary>
        /// Runs the caller's SQL text as given and returns its first table, or null when the helper
        /// returns no DataSet.
        /// </summary>
        public System.Data.DataTable GetSXList(string sql)
        {
            DataSet ds = DBUtility.SqlHelper.Query(DBUtility.SqlHelper.LocalSqlServer, sql);
            if (ds != null)
            {
                return ds.Tables[0];
            }
            return null;
        }

        /// <summary>
        /// Shared by GetModel(int) and GetList(DataSet), so the row must contain the ID, LXID,
        /// SXID, BYZD1 and BYZD2 columns.
        /// </summary>
        private Model.TYLX_SHUXING GetModel(DataRow r)
        {
            Model.TYLX_SHUXING model = new Model.TYLX_SHUXING();
            model.ID = DBUtility.SqlHelper.GetInt(r["ID"]);
            model.LXID = DBUtility.SqlHelper.GetInt(r["LXID"]);
            model.SXID = DBUtility.SqlHelper.GetInt(r["SXID"]);
            model.BYZD1 = DBUtility.SqlHelper.GetInt(r["BYZD1"]);
            model.BYZD2 = DBUtility.SqlHelper.GetString(r["BYZD2"]);
            return model;
        }

        public Model.TYLX_SHUXING GetModel(int ID)
        {
            SqlParameter[] arParms = new SqlParameter[] { new SqlParameter("@ID", SqlDbType.Int) };
            arParms[0].Value = ID;
            DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_TYLX_SHUXING_GetModel", arParms, "ds");
            // Only the first row is used, and an empty result gives null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow r = ds.Tables[0].Rows[0];
                return this.GetModel(r);
            }
            return null;
        }

        public int GetMaxId()
        {
            int errorcode;
            SqlParameter[] arParms = new SqlParameter[0];
            // Returns the helper's return value for the parameterless procedure directly;
            // errorcode is not checked.
            return DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_TYLX_SHUXING_GetMaxId", arParms, out errorcode);
        }

        public System.Data.DataTable GetTYLXPropertyData(int LXID)
        {
            SqlParameter[] arParms = new SqlParameter[] { new SqlParameter("@LXID", SqlDbType.Int) };
            arParms[0].Value = LXID;
            // Reads through SP_GetSPPropertyList keyed by LXID and returns its first table, or
            // null when no DataSet comes back.
            DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "SP_GetSPPropertyList", arParms, "ds");
            if (ds != null)
            {
                return ds.Tables[0];
            }
            return null;
        }

        public IList<Model.TYLX_SHUXING> GetList()
        {
            SqlParameter[] arParms = new SqlParameter[0];
            DataSet ds = DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_TYLX_SHUXING_GetList", arParms, "ds");
            return this.GetList(ds);
        }

        public IList<Model.TYLX_SHUXING> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string errorcode;
            // The helper pages over the [TYLX_SHUXING] table with ID as the key column and null
            // for the field list. It also sets pageCount and count, while its errorcode string is
            // not used here.
            DataSet ds = DBUtility.SqlHelper.PageList(DBUtility.SqlHelper.LocalSqlServer, "[TYLX_SHUXING]", null, pageSize, pageIndex, fldSort, sort, strCondition, "ID", false, out pageCount, out count, out errorcode);
            return this.GetList(ds);
        }

        private IList<Model.TYLX_SHUXING> GetList(DataSet ds)
        {
            List<Model.TYLX_SHUXING> list = new List<Model.TYLX_SHUXING>();
            // An empty table gives an empty list, not null.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                list.Add(this.GetModel(r));
            }
            return list;
        }

        public bool Update(Model.TYLX_SHUXING model)
        {
            int errorcode;
            SqlParameter[] arParms = new SqlParameter[] { new SqlParameter("@ID", SqlDbType.Int), new SqlParameter("@LXID", SqlDbType.Int), new SqlParameter("@SXID", SqlDbType.Int), new SqlParameter("@BYZD1", SqlDbType.Int), new SqlParameter("@BYZD2", SqlDbType.VarChar, 50) };
            arParms[0].Value = model.ID;
            arParms[1].Value = model.LXID;
            arParms[2].Value = model.SXID;
            arParms[3].Value = model.BYZD1;
            if (model.BYZD2 != null)
            {
                arParms[4].Value = model.BYZD2;
            }
            else
            {
                arParms[4].Value = DBNull.Value;
            }
            DBUtility.SqlHelper.RunProcedure(DBUtility.SqlHelper.LocalSqlServer, "sp_TYLX_SHUXING_Update", arParms, out errorcode);
            return (errorcode > 0);
        }
    }
}
