/*
 * Moves FJSX3 records between Model.FJSX3 objects and SQL Server. It uses the sp_FJSX3_* stored
 * procedures to insert, update, delete, check for a key, fetch one row and list all rows, and it
 * uses SqlHelper.PageList for paged reads. Every read ends in the private GetList(DataSet) and
 * GetModel(DataRow), which turn the rows of the first returned table into models column by column.
 * Writes fill a SqlParameter array whose names and types must match the procedure, then judge
 * success from the out value of RunProcedure. No state is kept between calls, so they can come in
 * any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using DBUtility;
using IDAL;
namespace SQLServerDAL
{
    /// <summary>
    /// 数据访问类:FJSX3
    /// </summary>
    public partial class FJSX3 : IFJSX3
    {
        public FJSX3()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.FJSX3 model)
        {
            // Receives the out value from RunProcedure; Add reports success only when it is above
            // zero.
            int result = 0;
            SqlParameter[] parameters = {
					new SqlParameter("@SXDM", SqlDbType.VarChar,6),
					new SqlParameter("@SXMC", SqlDbType.VarChar,50),
					new SqlParameter("@XTMR", SqlDbType.VarChar,1),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Decimal)};
            // The key goes in as given, with no null branch, unlike the optional strings below.
            parameters[0].Value = model.SXDM;
            // ADO.NET treats a parameter whose Value is C# null as not supplied, so each optional
            // string is sent as DBNull.Value to store SQL NULL instead.
            if (model.SXMC != null)
                parameters[1].Value = model.SXMC;
            else
                parameters[1].Value = DBNull.Value;
            if (model.XTMR != null)
                parameters[2].Value = model.XTMR;
            else
                parameters[2].Value = DBNull.Value;
            if (model.BYZD1 != null)
                parameters[3].Value = model.BYZD1;
            else
                parameters[3].Value = DBNull.Value;
            if (model.BYZD2 != null)
                parameters[4].Value = model.BYZD2;
            else
                parameters[4].Value = DBNull.Value;
            // BYZD3 and BYZD4 are assigned directly with no null branch.
            parameters[5].Value = model.BYZD3;
            parameters[6].Value = model.BYZD4;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX3_ADD", parameters, out result);
            // On success the caller's own key is echoed back rather than anything read from the
            // database; an out value of 0 returns null, which marks a failed insert.
            if (result > 0)
                return model.SXDM;
            else
                return null;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.FJSX3 model)
        {
            int result = 0;
            SqlParameter[] parameters = {
					new SqlParameter("@SXDM", SqlDbType.VarChar,6),
					new SqlParameter("@SXMC", SqlDbType.VarChar,50),
					new SqlParameter("@XTMR", SqlDbType.VarChar,1),
					new SqlParameter("@BYZD1", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD2", SqlDbType.VarChar,20),
					new SqlParameter("@BYZD3", SqlDbType.Int),
					new SqlParameter("@BYZD4", SqlDbType.Decimal)};
            // Same parameter layout as Add, so a new column must be added here, in Add and in
            // GetModel(DataRow) to stay in step.
            parameters[0].Value = model.SXDM;
            if (model.SXMC != null)
                parameters[1].Value = model.SXMC;
            else
                parameters[1].Value = DBNull.Value;
            if (model.XTMR != null)
                parameters[2].Value = model.XTMR;
            else
                parameters[2].Value = DBNull.Value;
            if (model.BYZD1 != null)
                parameters[3].Value = model.BYZD1;
            else
                parameters[3].Value = DBNull.Value;
            if (model.BYZD2 != null)
                parameters[4].Value = model.BYZD2;
            else
                parameters[4].Value = DBNull.Value;
            parameters[5].Value = model.BYZD3;
            parameters[6].Value = model.BYZD4;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX3_Update", parameters, out result);
            // True only for a positive out value; 0 or a negative value gives false.
            return result > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string SXDM)
        {
            int result = 0;
            SqlParameter[] parameters = {
					new SqlParameter("@SXDM", SqlDbType.VarChar,6)			};
            parameters[0].Value = SXDM;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX3_Delete", parameters, out result);
            // As in Update, only a positive out value counts as a successful delete.
            return result > 0;
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string SXDM)
        {
            int result = 0;
            SqlParameter[] parameters = {
					new SqlParameter("@SXDM", SqlDbType.VarChar,6)			};
            parameters[0].Value = SXDM;
            // Here the method's return value decides, not the out value: only exactly 1 counts as
            // present, so 0 or any other number gives false.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX3_Exists", parameters, out result) == 1;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.FJSX3 GetModel(string SXDM)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@SXDM", SqlDbType.VarChar,6)			};
            parameters[0].Value = SXDM;

            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX3_GetModel", parameters, "ds");
            // Only the first row of the first table is mapped. An empty result gives null rather
            // than an exception, so callers must check for null.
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

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.FJSX3> GetList()
        {
            // The procedure takes no arguments, so an empty array is passed.
            SqlParameter[] parameters = { };
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_FJSX3_GetList", parameters, "ds");
            return GetList(ds);

        }

        /// <summary>
        /// 分页获得数据列表
        /// </summary>
        public IList<Model.FJSX3> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string sql = "";
            // Paging runs against the bracketed FJSX3 table with no field list and SXDM as the key
            // column. The generated SQL text comes back through sql but is dropped, while
            // pageCount and count pass straight to the caller.
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[FJSX3]", null, pageSize, pageIndex, fldSort, sort, strCondition, "SXDM", false, out pageCount, out count, out sql);
            return GetList(ds);
        }

        /// <summary>
        /// Same as the overload above, but the table and field list come from the caller, so the
        /// rows can carry columns beyond the base table that GetModel(DataRow) may pick up.
        /// </summary>
        public IList<Model.FJSX3> GetList(int pageSize, int pageIndex, string TableName, string FieldName, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string sql = "";
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, TableName, FieldName, pageSize, pageIndex, fldSort, sort, strCondition, "SXDM", false, out pageCount, out count, out sql);
            return GetList(ds);
        }


        #endregion  BasicMethod

        #region  ExtensionMethod
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        private Model.FJSX3 GetModel(DataRow r)
        {
            // Fills a model from one row. Each column read outside the try block must exist in the
            // row, or the DataRow indexer throws.
            Model.FJSX3 model = new Model.FJSX3();
            model.SXDM = SqlHelper.GetString(r["SXDM"]);
            model.SXMC = SqlHelper.GetString(r["SXMC"]);
            model.XTMR = SqlHelper.GetString(r["XTMR"]);
            model.BYZD1 = SqlHelper.GetString(r["BYZD1"]);
            model.BYZD2 = SqlHelper.GetString(r["BYZD2"]);
            model.BYZD3 = SqlHelper.GetInt(r["BYZD3"]);
            model.BYZD4 = SqlHelper.GetDecimal(r["BYZD4"]);
            // SX_MC is optional. When the row has no such column, the indexer throws and the empty
            // catch leaves SX_MC at its default, so one mapper serves both the plain and the
            // widened result sets.
            try
            {
                model.SX_MC = SqlHelper.GetString(r["SX_MC"]);
            }
            catch
            {

            }
            return model;
        }
        /// <summary>
        /// Builds one model per row of the first table, in row order; a result with no rows gives
        /// an empty list, not null.
        /// </summary>
        private IList<Model.FJSX3> GetList(DataSet ds)
        {
            List<Model.FJSX3> list = new List<Model.FJSX3>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                list.Add(GetModel(dr));
            }
            return list;
        }
        #endregion  ExtensionMethod
    }
}
