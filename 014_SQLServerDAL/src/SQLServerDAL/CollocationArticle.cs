/*
 * Maps Model.CollocationArticle objects to and from stored procedures on the
 * SqlHelper.LocalSqlServer connection. Add, Update, Delete and Exists fill a fixed SqlParameter
 * array and judge success from the affected-row count or from the helper's return value. The read
 * methods get a DataSet and turn its rows into models. Every reader goes through the private
 * GetList(DataSet), which calls the private GetModel(DataRow) once per row of the first table, so
 * the single lookup and both list methods share one column-to-property mapping. The other half of
 * this partial class, in CollocationArticle_Ext.cs, adds id generation and a raw DataSet page
 * query.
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
    public partial class CollocationArticle:ICollocationArticle
    {
        public CollocationArticle() { }
        /// <summary>
        /// The key is supplied by the caller, not generated here; GetNewArticleId can produce one.
        /// On success the same ArticleID is handed back, and when the helper reports zero affected
        /// rows the result is null, so callers must test for null.
        /// </summary>
        public string Add(Model.CollocationArticle model)
        {
            int rowsAffected;
            // Values are assigned by index below, so the order of this array is the contract. It
            // has no @IsDel entry, unlike Update, so Add never sends a value for IsDel.
            SqlParameter[] parameters = {
                    new SqlParameter("@ArticleID", SqlDbType.VarChar,20),
                    new SqlParameter("@ArticleTypeId", SqlDbType.VarChar,20),
                    new SqlParameter("@Title", SqlDbType.VarChar,1000),
                    new SqlParameter("@Content", SqlDbType.Text),
                    new SqlParameter("@CreateDate", SqlDbType.DateTime),
                    new SqlParameter("@ClickCount", SqlDbType.Int),
                    new SqlParameter("@BYZD1", SqlDbType.Int),
                    new SqlParameter("@BYZD2", SqlDbType.Int),
                    new SqlParameter("@BYZD3", SqlDbType.VarChar,50),
                    new SqlParameter("@BYZD4", SqlDbType.VarChar,50)};

            // ArticleID, ArticleTypeId and Title are assigned as they are, with no DBNull
            // substitution; only the reference-type fields below are null-checked.
            parameters[0].Value = model.ArticleID;
            parameters[1].Value = model.ArticleTypeId;
            parameters[2].Value = model.Title;
            if (model.Content != null)
                parameters[3].Value = model.Content;
            else
                parameters[3].Value = DBNull.Value;
            // DateTime.MinValue, the default of an unset DateTime, lies outside the range of SQL
            // Server's datetime type, so it is sent as NULL instead.
            if (model.CreateDate != DateTime.MinValue)
                parameters[4].Value = model.CreateDate;
            else
                parameters[4].Value = DBNull.Value;
            // The int fields are value types that can never be null, so they go in without a
            // check.
            parameters[5].Value = model.ClickCount;
            parameters[6].Value = model.BYZD1;
            parameters[7].Value = model.BYZD2;
            if (model.BYZD3 != null)
                parameters[8].Value = model.BYZD3;
            else
                parameters[8].Value = DBNull.Value;
            if (model.BYZD4 != null)
                parameters[9].Value = model.BYZD4;
            else
                parameters[9].Value = DBNull.Value;
            // The helper fills rowsAffected as an out value, and that count alone decides success.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CollocationArticle_ADD", parameters,out rowsAffected);
            if (rowsAffected > 0)
                return model.ArticleID;
            else
                return null;
        }

        public bool Update(Model.CollocationArticle model)
        {
            int rowsAffected;
            SqlParameter[] parameters = {
                    new SqlParameter("@ArticleID", SqlDbType.VarChar,20),
                    new SqlParameter("@ArticleTypeId", SqlDbType.VarChar,20),
                    new SqlParameter("@Title", SqlDbType.VarChar,1000),
                    new SqlParameter("@Content", SqlDbType.Text),
                    new SqlParameter("@CreateDate", SqlDbType.DateTime),
                    new SqlParameter("@ClickCount", SqlDbType.Int),
                    new SqlParameter("@IsDel", SqlDbType.Int),
                    new SqlParameter("@BYZD1", SqlDbType.Int),
                    new SqlParameter("@BYZD2", SqlDbType.Int),
                    new SqlParameter("@BYZD3", SqlDbType.VarChar,50),
                    new SqlParameter("@BYZD4", SqlDbType.VarChar,50)};

            parameters[0].Value = model.ArticleID;
            parameters[1].Value = model.ArticleTypeId;
            parameters[2].Value = model.Title;
            if (model.Content != null)
                parameters[3].Value = model.Content;
            else
                parameters[3].Value = DBNull.Value;
            if (model.CreateDate != DateTime.MinValue)
                parameters[4].Value = model.CreateDate;
            else
                parameters[4].Value = DBNull.Value;
            parameters[5].Value = model.ClickCount;
            parameters[6].Value = model.IsDel;
            parameters[7].Value = model.BYZD1;
            parameters[8].Value = model.BYZD2;
            if (model.BYZD3 != null)
                parameters[9].Value = model.BYZD3;
            else
                parameters[9].Value = DBNull.Value;
            if (model.BYZD4 != null)
                parameters[10].Value = model.BYZD4;
            else
                parameters[10].Value = DBNull.Value;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CollocationArticle_Update", parameters,out rowsAffected);
            return rowsAffected > 0;
        }

        /// <summary>
        /// Returns true only when the helper reports at least one affected row.
        /// </summary>
        public bool Delete(string ArticleID)
        {
            int rowsAffected;
            SqlParameter[] parameters = {
					new SqlParameter("@ArticleID", SqlDbType.VarChar,20)			};
            parameters[0].Value = ArticleID;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CollocationArticle_Delete", parameters,out rowsAffected);
            return rowsAffected > 0;
        }

        /// <summary>
        /// Uses the int that RunProcedure returns, not rowsAffected, and only an exact 1 counts as
        /// existing; any other value, such as 0 or 2, yields false.
        /// </summary>
        public bool Exists(string ArticleID)
        {
            int rowsAffected;
            SqlParameter[] parameters = {
					new SqlParameter("@ArticleID", SqlDbType.VarChar,20)			};
            parameters[0].Value = ArticleID;

            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CollocationArticle_Exists", parameters, out rowsAffected) == 1;
        }

        /// <summary>
        /// Only the first row of the first table is mapped and any further rows are ignored. An
        /// empty result gives null rather than an empty model.
        /// </summary>
        public Model.CollocationArticle GetModel(string ArticleID)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@ArticleID", SqlDbType.VarChar,20)			};
            parameters[0].Value = ArticleID;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CollocationArticle_GetModel", parameters, "ds");
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                return GetModel(dr);
            }
            else
                return null;
        }
        /// <summary>
        /// The empty parameter array means sp_CollocationArticle_GetList runs with no arguments,
        /// and every row of the first table becomes a model.
        /// </summary>
        public IList<Model.CollocationArticle> GetList()
        {
            SqlParameter[] parameters = { };

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_CollocationArticle_GetList", parameters, "ds");
            return GetList(ds);
        }

        /// <summary>
        /// Paging is delegated to SqlHelper.PageList over [CollocationArticle], keyed on ArticleID.
        /// fldSort and strCondition pass through unchanged, and pageCount and count come straight
        /// from the helper.
        /// </summary>
        public IList<Model.CollocationArticle> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            // This receives the SQL text the helper built, and it is discarded after the call.
            String strSql = String.Empty;

            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, @"[CollocationArticle]", null, pageSize, pageIndex, fldSort, sort, strCondition, @"ArticleID", false, out pageCount, out count, out strSql);
            return GetList(ds);
        }

        /// <summary>
        /// Reads eleven named columns, including IsDel, which Add never sends. The DataRow indexer
        /// throws if any of them is missing, so every procedure feeding this mapper must return all
        /// of them.
        /// </summary>
        private Model.CollocationArticle GetModel(DataRow r)
        {
            Model.CollocationArticle model = new Model.CollocationArticle();
            model.ArticleID = SqlHelper.GetString(r["ArticleID"]);
            model.ArticleTypeId = SqlHelper.GetString(r["ArticleTypeId"]);
            model.Title = SqlHelper.GetString(r["Title"]);
            model.Content = SqlHelper.GetString(r["Content"]);
            model.CreateDate = SqlHelper.GetDateTime(r["CreateDate"]);
            model.ClickCount = SqlHelper.GetInt(r["ClickCount"]);
            model.IsDel = SqlHelper.GetInt(r["IsDel"]);
            model.BYZD1 = SqlHelper.GetInt(r["BYZD1"]);
            model.BYZD2 = SqlHelper.GetInt(r["BYZD2"]);
            model.BYZD3 = SqlHelper.GetString(r["BYZD3"]);
            model.BYZD4 = SqlHelper.GetString(r["BYZD4"]);
            return model;
        }

        /// <summary>
        /// Looks only at Tables[0]; a table with no rows yields an empty list, never null.
        /// </summary>
        private IList<Model.CollocationArticle> GetList(DataSet ds)
        {
            List<Model.CollocationArticle> list = new List<Model.CollocationArticle>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                list.Add(GetModel(r));
            }
            return list;
        }
    }
}
