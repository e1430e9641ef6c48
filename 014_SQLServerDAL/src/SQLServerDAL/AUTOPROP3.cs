/*
 * Maps AUTOPROP3 records between the model object and SQL Server through stored procedures and a
 * paging helper. Each write method fills a fixed, indexed array of VarChar parameters, runs a
 * procedure on SqlHelper.LocalSqlServer and judges success by the out count. The read methods get
 * a DataSet and pass each row to the private GetModel(DataRow), which GetList(DataSet) uses to
 * build lists. The class keeps no fields, so its methods share no state and can be called in any
 * order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using IDAL;
using DBUtility;

namespace SQLServerDAL
{
    /// <summary>
    /// 数据访问类:AUTOPROP3
    /// </summary>
    public class AUTOPROP3 : IAUTOPROP3
    {
        #region IAUTOPROP3 成员

        public string Add(Model.AUTOPROP3 model)
        {
            int ret;
            // Values are assigned by index below, so inserting or reordering a parameter means
            // renumbering every later assignment; the declared sizes (20, 100, 200) bound what is
            // sent.
            SqlParameter[] parameter = {
					new SqlParameter("@AP3_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@AP3_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@AP3_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@AP3_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@AP3_FIELD2", SqlDbType.VarChar,20)};
            parameter[0].Value = model.AP3_CODE;
            parameter[1].Value = model.AP3_NAME;
            // A null optional field is sent as DBNull.Value so the procedure receives SQL NULL;
            // code and name have no such check and go in as they are.
            if (model.AP3_NOTE != null)
                parameter[2].Value = model.AP3_NOTE;
            else
                parameter[2].Value = DBNull.Value;
            if (model.AP3_FIELD1 != null)
                parameter[3].Value = model.AP3_FIELD1;
            else
                parameter[3].Value = DBNull.Value;
            if (model.AP3_FIELD2 != null)
                parameter[4].Value = model.AP3_FIELD2;
            else
                parameter[4].Value = DBNull.Value;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_AUTOPROP3_ADD", parameter, out ret);
            // The string returned is the code the caller supplied, not one read back from the
            // database; a count of zero or less gives null, which callers must treat as failure.
            if (ret > 0)
                return model.AP3_CODE;
            else
                return null;
        }

        public bool Update(Model.AUTOPROP3 model)
        {
            int ret;
            SqlParameter[] parameter = {
					new SqlParameter("@AP3_CODE", SqlDbType.VarChar,20),
					new SqlParameter("@AP3_NAME", SqlDbType.VarChar,100),
					new SqlParameter("@AP3_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@AP3_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@AP3_FIELD2", SqlDbType.VarChar,20)};
            parameter[0].Value = model.AP3_CODE;
            parameter[1].Value = model.AP3_NAME;
            if (model.AP3_NOTE != null)
                parameter[2].Value = model.AP3_NOTE;
            else
                parameter[2].Value = DBNull.Value;
            if (model.AP3_FIELD1 != null)
                parameter[3].Value = model.AP3_FIELD1;
            else
                parameter[3].Value = DBNull.Value;
            if (model.AP3_FIELD2 != null)
                parameter[4].Value = model.AP3_FIELD2;
            else
                parameter[4].Value = DBNull.Value;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_AUTOPROP3_Update", parameter, out ret);
            // True only when the out count is positive.
            return ret > 0 ? true : false;
        }

        public bool Delete(string AP3_CODE)
        {
            int ret;
            SqlParameter[] parameter = {
					new SqlParameter("@AP3_CODE", SqlDbType.VarChar,20)			};
            parameter[0].Value = AP3_CODE;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_AUTOPROP3_Delete", parameter, out ret);
            return ret > 0 ? true : false;
        }

        public bool Exists(string AP3_CODE)
        {
            int ret;
            SqlParameter[] parameter = {
					new SqlParameter("@AP3_CODE", SqlDbType.VarChar,20)			};
            parameter[0].Value = AP3_CODE;

            // The method's return value is assigned to ret after the call has written the out
            // value, so it replaces that value; only an exact 1 counts as existing, so 0, -1 or 2
            // all give false.
            ret = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_AUTOPROP3_Exists", parameter, out ret);
            return ret == 1 ? true : false;
        }

        public Model.AUTOPROP3 GetModel(string AP3_CODE)
        {
            SqlParameter[] parameter = {
					new SqlParameter("@AP3_CODE", SqlDbType.VarChar,20)			};
            parameter[0].Value = AP3_CODE;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_AUTOPROP3_GetModel", parameter, "ds");
            // Only the first row is mapped, and an empty result gives null, so callers must check
            // before using the model.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                return GetModel(dr);
            }
            else
            {
                return null;
            }
        }

        public IList<Model.AUTOPROP3> GetList()
        {
            SqlParameter[] parameter = { };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_AUTOPROP3_GetList", parameter, "ds");
            return GetList(ds);
        }

        public IList<Model.AUTOPROP3> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strSQL;
            // Pages over the AUTOPROP3 table with a null field list, keyed on AP3_CODE; pageCount
            // and count come back from the helper and the SQL text in strSQL is not used.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[AUTOPROP3]", null, pageSize, pageIndex, fldSort, sort, strCondition, "AP3_CODE", false, out pageCount, out count, out strSQL);
            return GetList(ds);
        }

        public IList<Model.AUTOPROP3> GetList(int pageSize, int pageIndex, string TableName, string FieldName, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strSQL;
            // The table and field list are chosen by the caller, so rows may carry columns beyond
            // AUTOPROP3's own; GetModel(DataRow) reads only SX_MC among them.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, TableName, FieldName, pageSize, pageIndex, fldSort, sort, strCondition, "AP3_CODE", false, out pageCount, out count, out strSQL);
            return GetList(ds);
        }

        #endregion IAUTOPROP3 成员

        #region 私有方法

        private Model.AUTOPROP3 GetModel(DataRow r)
        {
            Model.AUTOPROP3 model = new Model.AUTOPROP3();
            model.AP3_CODE = SqlHelper.GetString(r["AP3_CODE"]);
            model.AP3_NAME = SqlHelper.GetString(r["AP3_NAME"]);
            model.AP3_NOTE = SqlHelper.GetString(r["AP3_NOTE"]);
            model.AP3_FIELD1 = SqlHelper.GetString(r["AP3_FIELD1"]);
            model.AP3_FIELD2 = SqlHelper.GetString(r["AP3_FIELD2"]);
            // Indexing a DataRow by a column the table lacks throws, and the empty catch leaves
            // SX_MC at its default, so result sets without that column still map; any other error
            // reading it is swallowed too.
            try
            {
                model.SX_MC = SqlHelper.GetString(r["SX_MC"]);
            }
            catch
            { }
            return model;
        }

        private IList<Model.AUTOPROP3> GetList(DataSet ds)
        {
            List<Model.AUTOPROP3> result = new List<Model.AUTOPROP3>();
            // Only the first table is read; an empty table yields an empty list rather than null.
            foreach (DataRow r in ds.Tables[0].Rows)
                result.Add(GetModel(r));

            return result;
        }

        #endregion 私有方法
    }
}
