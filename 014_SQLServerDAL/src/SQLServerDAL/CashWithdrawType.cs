/*
 * Stores and reads CashWithdrawType records through stored procedures and a shared paging helper
 * on SqlHelper.LocalSqlServer. Write methods fill an indexed SqlParameter array from the model,
 * run a procedure and judge success by the out count. Read methods turn the first table of a
 * returned DataSet into models through the private GetModel(DataRow) and GetList(DataSet). Add and
 * Update build different parameter arrays, so a change to one is not carried over to the other.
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
    /// Holds no fields; each call builds its own parameters and DataSet, so nothing carries over
    /// between calls.
    /// </summary>
    public class CashWithdrawType : ICashWithdrawType
    {


        #region ICashWithdrawType 成员

        public string Add(Model.CashWithdrawType model)
        {
            int ret;
            // Add sends ten parameters and leaves out Type_Disabled and Type_IsBank, so on a new
            // row those two columns are not taken from the model.
            SqlParameter[] parameter = {
					new SqlParameter("@Type_ID", SqlDbType.VarChar,20),
					new SqlParameter("@Type_Name", SqlDbType.VarChar,200),
					new SqlParameter("@Type_Description", SqlDbType.VarChar,1000),
					new SqlParameter("@BYZD1", SqlDbType.Int,4),
					new SqlParameter("@BYZD2", SqlDbType.Int,4),
					new SqlParameter("@BYZD3", SqlDbType.Int,4),
					new SqlParameter("@BYZD4", SqlDbType.Int,4),
					new SqlParameter("@BYZD5", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD6", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD7", SqlDbType.VarChar,255)};
            parameter[0].Value = model.Type_ID;
            parameter[1].Value = model.Type_Name;
            // The description and the string extras BYZD5 to BYZD7 become DBNull.Value when null;
            // the ID, the name and the int extras BYZD1 to BYZD4 are assigned as they stand.
            if (model.Type_Description != null)
                parameter[2].Value = model.Type_Description;
            else
                parameter[2].Value = DBNull.Value;
            parameter[3].Value = model.BYZD1;
            parameter[4].Value = model.BYZD2;
            parameter[5].Value = model.BYZD3;
            parameter[6].Value = model.BYZD4;
            if (model.BYZD5 != null)
                parameter[7].Value = model.BYZD5;
            else
                parameter[7].Value = DBNull.Value;
            if (model.BYZD6 != null)
                parameter[8].Value = model.BYZD6;
            else
                parameter[8].Value = DBNull.Value;
            if (model.BYZD7 != null)
                parameter[9].Value = model.BYZD7;
            else
                parameter[9].Value = DBNull.Value;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CashWithdrawType_ADD", parameter, out ret);
            // Returns the caller-supplied Type_ID when the count is positive, otherwise null.
            if (ret > 0)
                return model.Type_ID;
            else
                return null;
        }

        public bool Update(Model.CashWithdrawType model)
        {
            int ret;
            // Update has twelve parameters: Type_Disabled and Type_IsBank sit at indexes 2 and 3,
            // which shifts every later one by two compared with Add; for example BYZD5 is
            // parameter[7] in Add but parameter[9] here. Reordering this array means renumbering
            // every assignment below it.
            SqlParameter[] parameter = {
					new SqlParameter("@Type_ID", SqlDbType.VarChar,20),
					new SqlParameter("@Type_Name", SqlDbType.VarChar,200),
					new SqlParameter("@Type_Disabled", SqlDbType.Int,4),
					new SqlParameter("@Type_IsBank", SqlDbType.Int,4),
					new SqlParameter("@Type_Description", SqlDbType.VarChar,1000),
					new SqlParameter("@BYZD1", SqlDbType.Int,4),
					new SqlParameter("@BYZD2", SqlDbType.Int,4),
					new SqlParameter("@BYZD3", SqlDbType.Int,4),
					new SqlParameter("@BYZD4", SqlDbType.Int,4),
					new SqlParameter("@BYZD5", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD6", SqlDbType.VarChar,255),
					new SqlParameter("@BYZD7", SqlDbType.VarChar,255)};
            parameter[0].Value = model.Type_ID;
            parameter[1].Value = model.Type_Name;
            parameter[2].Value = model.Type_Disabled;
            parameter[3].Value = model.Type_IsBank;
            if (model.Type_Description != null)
                parameter[4].Value = model.Type_Description;
            else
                parameter[4].Value = DBNull.Value;
            parameter[5].Value = model.BYZD1;
            parameter[6].Value = model.BYZD2;
            parameter[7].Value = model.BYZD3;
            parameter[8].Value = model.BYZD4;
            if (model.BYZD5 != null)
                parameter[9].Value = model.BYZD5;
            else
                parameter[9].Value = DBNull.Value;
            if (model.BYZD6 != null)
                parameter[10].Value = model.BYZD6;
            else
                parameter[10].Value = DBNull.Value;
            if (model.BYZD7 != null)
                parameter[11].Value = model.BYZD7;
            else
                parameter[11].Value = DBNull.Value;

            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CashWithdrawType_Update", parameter, out ret);
            // True only when the out count is positive.
            return ret > 0 ? true : false;
        }

        public bool Delete(string Type_ID)
        {
            int ret;
            SqlParameter[] parameter = {
					new SqlParameter("@Type_ID", SqlDbType.VarChar,20)			};
            parameter[0].Value = Type_ID;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CashWithdrawType_Delete", parameter, out ret);
            return ret > 0 ? true : false;
        }

        public bool Exists(string Type_ID)
        {
            int ret;
            SqlParameter[] parameter = {
					new SqlParameter("@Type_ID", SqlDbType.VarChar,20)			};
            parameter[0].Value = Type_ID;

            // The return value of RunProcedure replaces the out value in ret; only an exact 1
            // means the record exists, and any other number gives false.
            ret = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CashWithdrawType_Exists", parameter, out ret);
            return ret == 1 ? true : false;
        }

        public Model.CashWithdrawType GetModel(string Type_ID)
        {
            SqlParameter[] parameter = {
					new SqlParameter("@Type_ID", SqlDbType.VarChar,20)			};
            parameter[0].Value = Type_ID;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CashWithdrawType_GetModel", parameter, "ds");
            // Only the first row is mapped; no rows gives null, which callers must check for.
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

        public IList<Model.CashWithdrawType> GetList()
        {
            SqlParameter[] parameter = { };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CashWithdrawType_GetList", parameter, "ds");
            return GetList(ds);
        }

        public IList<Model.CashWithdrawType> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string strSQL;
            // Pages over the CashWithdrawType table with a null field list, keyed on Type_ID;
            // pageCount and count are filled by the helper and the SQL text left in strSQL is not
            // used.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[CashWithdrawType]", null, pageSize, pageIndex, fldSort, sort, strCondition, "Type_ID", false, out pageCount, out count, out strSQL);
            return GetList(ds);
        }

        #endregion ICashWithdrawType 成员

        #region 私有方法

        private Model.CashWithdrawType GetModel(DataRow r)
        {
            Model.CashWithdrawType model = new Model.CashWithdrawType();
            // Every column is indexed without a guard, so a result set that lacks any of these
            // twelve columns makes this method throw rather than skip it.
            model.Type_ID = SqlHelper.GetString(r["Type_ID"]);
            model.Type_Name = SqlHelper.GetString(r["Type_Name"]);
            // Reading fills Type_Disabled and Type_IsBank from the row even though Add never sends
            // them, so a freshly added record shows whatever the database stored there.
            model.Type_Disabled = SqlHelper.GetInt(r["Type_Disabled"]);
            model.Type_IsBank = SqlHelper.GetInt(r["Type_IsBank"]);
            model.Type_Description = SqlHelper.GetString(r["Type_Description"]);
            model.BYZD1 = SqlHelper.GetInt(r["BYZD1"]);
            model.BYZD2 = SqlHelper.GetInt(r["BYZD2"]);
            model.BYZD3 = SqlHelper.GetInt(r["BYZD3"]);
            model.BYZD4 = SqlHelper.GetInt(r["BYZD4"]);
            model.BYZD5 = SqlHelper.GetString(r["BYZD5"]);
            model.BYZD6 = SqlHelper.GetString(r["BYZD6"]);
            model.BYZD7 = SqlHelper.GetString(r["BYZD7"]);

            return model;
        }

        private IList<Model.CashWithdrawType> GetList(DataSet ds)
        {
            List<Model.CashWithdrawType> result = new List<Model.CashWithdrawType>();
            // Only the first table is read; an empty table gives an empty list rather than null,
            // so callers can iterate without a null check.
            foreach (DataRow r in ds.Tables[0].Rows)
                result.Add(GetModel(r));

            return result;
        }

        #endregion 私有方法
    }
}
