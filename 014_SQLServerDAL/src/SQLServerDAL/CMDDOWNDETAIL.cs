/*
 * Maps rows of the CMDDOWNDETAIL table to and from Model.CMDDOWNDETAIL objects through stored
 * procedures run by SqlHelper on its LocalSqlServer connection. Add, Update, Delete and Exists
 * build a parameter array by position and judge success from the count or value the procedure
 * returns. Reads go one of two ways: typed results go through the private GetList(DataSet) and
 * GetModel(DataRow) pair, while GetModelList and the two GetCMDDOWNDETAIL methods hand back the
 * raw reader or DataSet. Paged reads go through SqlHelper.PageList instead of a stored procedure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using DBUtility;
using IDAL;
namespace SQLServerDAL
{
    /// <summary>
    /// 数据访问类:CMDDOWNDETAIL
    /// </summary>
    public class CMDDOWNDETAIL:ICMDDOWNDETAIL
    {
        public CMDDOWNDETAIL()
        { }
        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.CMDDOWNDETAIL model)
        {
            // r is filled by RunProcedure; Add succeeds only when r is greater than zero.
            int r;
            // Values are assigned by array index below, so the order of this array and the index
            // assignments must change together; the sizes match the VarChar widths declared for
            // each parameter.
            SqlParameter[] parameters = {
					new SqlParameter("@CDD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@CDD_DETAILID", SqlDbType.VarChar,20),
					new SqlParameter("@CDD_CMDCODE", SqlDbType.VarChar,20),
					new SqlParameter("@CDD_COLORCODE", SqlDbType.VarChar,6),
					new SqlParameter("@CDD_SIZECODE", SqlDbType.VarChar,6),
					new SqlParameter("@CDD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@CDD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@CDD_FIELD2", SqlDbType.VarChar,20)};
            parameters[0].Value = model.CDD_ID;
            parameters[1].Value = model.CDD_DETAILID;
            parameters[2].Value = model.CDD_CMDCODE;
            parameters[3].Value = model.CDD_COLORCODE;
            parameters[4].Value = model.CDD_SIZECODE;
            // Only the note and the two spare fields are optional: a null string becomes
            // DBNull.Value so the column gets SQL NULL. The first five values are assigned as they
            // are, with no DBNull substitution.
            if (model.CDD_NOTE != null)
                parameters[5].Value = model.CDD_NOTE;
            else
                parameters[5].Value = DBNull.Value;
            if (model.CDD_FIELD1 != null)
                parameters[6].Value = model.CDD_FIELD1;
            else
                parameters[6].Value = DBNull.Value;
            if (model.CDD_FIELD2 != null)
                parameters[7].Value = model.CDD_FIELD2;
            else
                parameters[7].Value = DBNull.Value;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDDOWNDETAIL_ADD", parameters, out r);

            // The key is supplied by the caller and not generated here, so on success Add returns
            // the same CDD_ID it was given, and it returns null when r is zero or less.
            if (r > 0)
                return model.CDD_ID; 
            else return null;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.CMDDOWNDETAIL model)
        {
            int r;
            SqlParameter[] parameters = {
					new SqlParameter("@CDD_ID", SqlDbType.VarChar,20),
					new SqlParameter("@CDD_DETAILID", SqlDbType.VarChar,20),
					new SqlParameter("@CDD_CMDCODE", SqlDbType.VarChar,20),
					new SqlParameter("@CDD_COLORCODE", SqlDbType.VarChar,6),
					new SqlParameter("@CDD_SIZECODE", SqlDbType.VarChar,6),
					new SqlParameter("@CDD_NOTE", SqlDbType.VarChar,200),
					new SqlParameter("@CDD_FIELD1", SqlDbType.VarChar,20),
					new SqlParameter("@CDD_FIELD2", SqlDbType.VarChar,20)};
            parameters[0].Value = model.CDD_ID;
            parameters[1].Value = model.CDD_DETAILID;
            parameters[2].Value = model.CDD_CMDCODE;
            parameters[3].Value = model.CDD_COLORCODE;
            parameters[4].Value = model.CDD_SIZECODE;
            if (model.CDD_NOTE != null)
                parameters[5].Value = model.CDD_NOTE;
            else
                parameters[5].Value = DBNull.Value;
            if (model.CDD_FIELD1 != null)
                parameters[6].Value = model.CDD_FIELD1;
            else
                parameters[6].Value = DBNull.Value;
            if (model.CDD_FIELD2 != null)
                parameters[7].Value = model.CDD_FIELD2;
            else
                parameters[7].Value = DBNull.Value;
            // Update sends the same eight parameters in the same order as Add, so the stored
            // procedure identifies the row by @CDD_ID and overwrites the other seven columns,
            // including the nullable ones set to NULL above.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDDOWNDETAIL_Update", parameters, out r);
            return r > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string CDD_ID)
        {
            int r;
            SqlParameter[] parameters = {
					new SqlParameter("@CDD_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = CDD_ID;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDDOWNDETAIL_Delete", parameters, out r);
            return r > 0;
        }


        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string CDD_ID)
        {
            int r;
            SqlParameter[] parameters = {
					new SqlParameter("@CDD_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = CDD_ID;

            // This overload returns the procedure's result as an object, and the cast assumes an
            // int is returned; only a value of exactly 1 counts as existing.
            object obj = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDDOWNDETAIL_Exists", parameters, out r);
            return (int)obj == 1;
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.CMDDOWNDETAIL GetModel(string CDD_ID)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@CDD_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = CDD_ID;


            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDDOWNDETAIL_GetModel", parameters, "ds");
            // Only the first row is used if the procedure returns several, and an empty result
            // gives null rather than an exception.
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
        /// 获得数据列表
        /// </summary>
        public IList<Model.CMDDOWNDETAIL> GetList()
        {
            SqlParameter[] parameters = {};
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDDOWNDETAIL_GetList", parameters, "ds");

            return GetList(ds);
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public IList<Model.CMDDOWNDETAIL> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string field;
            // The table name is passed bracketed and CDD_ID is the key column for paging; PageList
            // fills pageCount and count, and the out field value is discarded.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[CMDDOWNDETAIL]", null, pageSize, pageIndex, fldSort, sort, strCondition, "CDD_ID", false, out pageCount, out count, out field);

            return GetList(ds);
        }

        #endregion  BasicMethod

        /// <summary>
        /// Columns are read by name, so every result set passed in must contain all eight columns
        /// or the row indexer throws.
        /// </summary>
        private Model.CMDDOWNDETAIL GetModel(DataRow r)
        {
            Model.CMDDOWNDETAIL model = new Model.CMDDOWNDETAIL
            {
                CDD_ID = SqlHelper.GetString(r["CDD_ID"]),
                CDD_DETAILID = SqlHelper.GetString(r["CDD_DETAILID"]),
                CDD_CMDCODE = SqlHelper.GetString(r["CDD_CMDCODE"]),
                CDD_COLORCODE = SqlHelper.GetString(r["CDD_COLORCODE"]),
                CDD_SIZECODE = SqlHelper.GetString(r["CDD_SIZECODE"]),
                CDD_NOTE = SqlHelper.GetString(r["CDD_NOTE"]),
                CDD_FIELD1 = SqlHelper.GetString(r["CDD_FIELD1"]),
                CDD_FIELD2 = SqlHelper.GetString(r["CDD_FIELD2"])
            };
            return model;
        }

        private IList<Model.CMDDOWNDETAIL> GetList(DataSet ds)
        {
            IList<Model.CMDDOWNDETAIL> models = new List<Model.CMDDOWNDETAIL>();
            // Only the first table of the DataSet is read; with no rows the caller gets an empty
            // list, never null.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                models.Add(GetModel(r));
            }
            return models;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public SqlDataReader GetModelList(string CDD_ID)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@CDD_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = CDD_ID;

            // Runs the same procedure as GetModel but returns the open reader untouched, so the
            // caller owns it and must close it.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDDOWNDETAIL_GetModel", parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DataSet GetCMDDOWNDETAIL(string CDD_ID)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@CDD_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = CDD_ID;

            // Same procedure as GetModel, returned as an untyped DataSet whose table is named
            // "tbl", for callers that bind data directly.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDDOWNDETAIL_GetModel", parameters, "tbl");
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DataSet GetCMDDOWNDETAILWithoutColorSize(string CDD_ID)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@CDD_ID", SqlDbType.VarChar,20)			};
            parameters[0].Value = CDD_ID;

            // Calls a separate procedure that presumably leaves out color and size data; the
            // DataSet is returned with no mapping or row check.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CMDDOWNDETAIL_GetModelWithoutColorSize", parameters, "tbl");
        }
    }
}
