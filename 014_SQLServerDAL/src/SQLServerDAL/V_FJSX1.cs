/*
 * Reads and writes V_FJSX1 records in SQL Server by running stored procedures through SqlHelper on
 * the LocalSqlServer connection. Add and Update build the same thirteen typed parameters from a
 * model, sending DBNull for null strings and for DateTime.MinValue dates, and judge success by the
 * out value the procedure returns. Delete, Exists and GetModel send only the DM key. Every read
 * gets back a DataSet, and the private GetModel(DataRow) and GetList(DataSet) helpers turn the
 * first table's rows into models for both the single-record and the list queries.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace SQLServerDAL
{
    /// <summary>
    /// Holds no fields, so one instance can be reused and no state carries from one call to the
    /// next.
    /// </summary>
    public class V_FJSX1 : IDAL.IV_FJSX1
    {
        #region 构造函数

        public V_FJSX1() { }

        #endregion

        #region 添加

        /// <summary>
        /// Returns the model's own DM when the procedure's out value is positive, and null when it
        /// is zero or negative.
        /// </summary>
        public string Add(Model.V_FJSX1 model)
        {
            int result;
            // Each value below is set by array index, so this order is binding: parms[0] is @DM
            // and parms[12] is @BYZD5. Inserting a field here shifts every index after it.
            SqlParameter[] parms = new SqlParameter[] 
            {
            new SqlParameter("@DM",SqlDbType.VarChar,6),
            new SqlParameter("@MC",SqlDbType.VarChar,20),
            new SqlParameter("@XTMR",SqlDbType.VarChar,1),
            new SqlParameter("@QYBJ",SqlDbType.Char,1),
            new SqlParameter("@TYBJ",SqlDbType.Char,1),
            new SqlParameter("@NOTE",SqlDbType.VarChar,50),
            new SqlParameter("@JDRQ",SqlDbType.DateTime),
            new SqlParameter("@XGRQ",SqlDbType.DateTime),
            new SqlParameter("@BYZD1",SqlDbType.Char,1),
            new SqlParameter("@BYZD2",SqlDbType.VarChar,6),
            new SqlParameter("@BYZD3",SqlDbType.Int),
            new SqlParameter("@BYZD4",SqlDbType.VarChar,50),
            new SqlParameter("@BYZD5",SqlDbType.DateTime)
            };

            // DM is copied as it stands, with no DBNull substitution, unlike every other string
            // field.
            parms[0].Value = model.DM;
            if (model.MC != null)
                parms[1].Value = model.MC;
            else
                parms[1].Value = DBNull.Value;
            if (model.XTMR != null)
                parms[2].Value = model.XTMR;
            else
                parms[2].Value = DBNull.Value;
            if (model.QYBJ != null)
                parms[3].Value = model.QYBJ;
            else
                parms[3].Value = DBNull.Value;
            if (model.TYBJ != null)
                parms[4].Value = model.TYBJ;
            else
                parms[4].Value = DBNull.Value;
            if (model.NOTE != null)
                parms[5].Value = model.NOTE;
            else
                parms[5].Value = DBNull.Value;
            // DateTime is a value type and can't be null, so DateTime.MinValue means "not set". A
            // model whose JDRQ was never assigned is stored as NULL rather than as that minimum
            // date.
            if (model.JDRQ != DateTime.MinValue)
                parms[6].Value = model.JDRQ;
            else
                parms[6].Value = DBNull.Value;
            if (model.XGRQ != DateTime.MinValue)
                parms[7].Value = model.XGRQ;
            else
                parms[7].Value = DBNull.Value;
            if (model.BYZD1 != null)
                parms[8].Value = model.BYZD1;
            else
                parms[8].Value = DBNull.Value;
            if (model.BYZD2 != null)
                parms[9].Value = model.BYZD2;
            else
                parms[9].Value = DBNull.Value;
            // BYZD3 is an int with no "unset" check, so it is always sent: 0 is stored as 0, never
            // as NULL.
            parms[10].Value = model.BYZD3;
            if (model.BYZD4 != null)
                parms[11].Value = model.BYZD4;
            else
                parms[11].Value = DBNull.Value;
            if (model.BYZD5 != DateTime.MinValue)
                parms[12].Value = model.BYZD5;
            else
                parms[12].Value = DBNull.Value;

            // The value RunProcedure returns is ignored here; only the out value in result decides
            // the outcome.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_FJSX1_ADD", parms, out result);
            if (result > 0)
                return model.DM;
            return null;
        }
        #endregion

        #region 编辑

        /// <summary>
        /// Builds its parameters exactly as Add does, so a column change must be made in both
        /// lists, and in the same index order, to keep them matching their procedures.
        /// </summary>
        public bool Update(Model.V_FJSX1 model)
        {
            int result;
            SqlParameter[] parms = new SqlParameter[] 
            {
            new SqlParameter("@DM",SqlDbType.VarChar,6),
            new SqlParameter("@MC",SqlDbType.VarChar,20),
            new SqlParameter("@XTMR",SqlDbType.VarChar,1),
            new SqlParameter("@QYBJ",SqlDbType.Char,1),
            new SqlParameter("@TYBJ",SqlDbType.Char,1),
            new SqlParameter("@NOTE",SqlDbType.VarChar,50),
            new SqlParameter("@JDRQ",SqlDbType.DateTime),
            new SqlParameter("@XGRQ",SqlDbType.DateTime),
            new SqlParameter("@BYZD1",SqlDbType.Char,1),
            new SqlParameter("@BYZD2",SqlDbType.VarChar,6),
            new SqlParameter("@BYZD3",SqlDbType.Int),
            new SqlParameter("@BYZD4",SqlDbType.VarChar,50),
            new SqlParameter("@BYZD5",SqlDbType.DateTime)
            };

            parms[0].Value = model.DM;
            if (model.MC != null)
                parms[1].Value = model.MC;
            else
                parms[1].Value = DBNull.Value;
            if (model.XTMR != null)
                parms[2].Value = model.XTMR;
            else
                parms[2].Value = DBNull.Value;
            if (model.QYBJ != null)
                parms[3].Value = model.QYBJ;
            else
                parms[3].Value = DBNull.Value;
            if (model.TYBJ != null)
                parms[4].Value = model.TYBJ;
            else
                parms[4].Value = DBNull.Value;
            if (model.NOTE != null)
                parms[5].Value = model.NOTE;
            else
                parms[5].Value = DBNull.Value;
            if (model.JDRQ != DateTime.MinValue)
                parms[6].Value = model.JDRQ;
            else
                parms[6].Value = DBNull.Value;
            if (model.XGRQ != DateTime.MinValue)
                parms[7].Value = model.XGRQ;
            else
                parms[7].Value = DBNull.Value;
            if (model.BYZD1 != null)
                parms[8].Value = model.BYZD1;
            else
                parms[8].Value = DBNull.Value;
            if (model.BYZD2 != null)
                parms[9].Value = model.BYZD2;
            else
                parms[9].Value = DBNull.Value;
            parms[10].Value = model.BYZD3;
            if (model.BYZD4 != null)
                parms[11].Value = model.BYZD4;
            else
                parms[11].Value = DBNull.Value;
            if (model.BYZD5 != DateTime.MinValue)
                parms[12].Value = model.BYZD5;
            else
                parms[12].Value = DBNull.Value;

            // Returns true only for a positive out value: 1 gives true, while 0 or a negative
            // value gives false.
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_FJSX1_Update", parms, out result);
            return result > 0;

        }

        #endregion

        #region 删除

        /// <summary>
        /// Sends only the key and reports success the same way Update does, from a positive out
        /// value.
        /// </summary>
        public bool Delete(string DM)
        {
            int result;
            SqlParameter[] parms = new SqlParameter[] 
            {
            new SqlParameter("@DM",SqlDbType.VarChar,6)};
            parms[0].Value = DM;
            SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_FJSX1_Delete", parms, out result);
            return result > 0;
        }

        #endregion

        #region 是否存在

        public bool Exists(string DM)
        {
            int result;
            SqlParameter[] parms = new SqlParameter[] 
            {
            new SqlParameter("@DM",SqlDbType.VarChar,6)};
            parms[0].Value = DM;
            // Unlike the other calls, this one uses RunProcedure's return value and ignores the
            // out value. Only exactly 1 means the record exists, so 0 and 2 both give false.
            return SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_FJSX1_Exists", parms, out result) == 1;

        }

        #endregion

        #region 获取实体

        /// <summary>
        /// Maps the first row of the first table and ignores any further rows. It returns null when
        /// that table is empty.
        /// </summary>
        public Model.V_FJSX1 GetModel(string DM)
        {
            SqlParameter[] parms = new SqlParameter[] 
            {
    new SqlParameter("@DM",SqlDbType.VarChar,6)
            };
            parms[0].Value = DM;
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_FJSX1_GetModel", parms, "ds");
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow r = ds.Tables[0].Rows[0];
                return GetModel(r);
            }
            return null;
        }

        #endregion

        #region 获取实体集合

        public IList<Model.V_FJSX1> GetList()
        {
            SqlParameter[] parms = new SqlParameter[] { };
            // An empty array, because the list procedure is called with no arguments.
            DataSet ds = SqlHelper.RunProcedure(SqlHelper.LocalSqlServer, "sp_V_FJSX1_GetList", parms, "ds");
            return GetList(ds);
        }

        /// <summary>
        /// Delegates paging to SqlHelper.PageList with "[V_FJSX1]" as the source, null for the
        /// field list and "DM" as the key column. strCondition is passed through unchanged.
        /// pageCount and count come straight from PageList, and the SQL text it returns in
        /// sqlGetFields is discarded.
        /// </summary>
        public IList<Model.V_FJSX1> GetList(int pageSize, int pageIndex, string fldSort, bool sort, string strCondition, out int pageCount, out int count)
        {
            string sqlGetFields;
            DataSet ds = SqlHelper.PageList(SqlHelper.LocalSqlServer, "[V_FJSX1]", null, pageSize, pageIndex, fldSort, sort, strCondition, "DM", false, out pageCount, out count, out sqlGetFields);
            return GetList(ds);
        }

        #endregion

        #region 辅助方法

        #region GetModel
        /// <summary>
        /// Reads columns by name, so every result set passed here, whether from the GetModel
        /// procedure or from PageList, must contain all thirteen columns. Conversion of each raw
        /// value, including DBNull, is left to SqlHelper's GetString, GetDateTime and GetInt.
        /// </summary>
        private Model.V_FJSX1 GetModel(DataRow r)
        {
            Model.V_FJSX1 model = new Model.V_FJSX1();
            model.DM = SqlHelper.GetString(r["DM"]);
            model.MC = SqlHelper.GetString(r["MC"]);
            model.XTMR = SqlHelper.GetString(r["XTMR"]);
            model.QYBJ = SqlHelper.GetString(r["QYBJ"]);
            model.TYBJ = SqlHelper.GetString(r["TYBJ"]);
            model.NOTE = SqlHelper.GetString(r["NOTE"]);
            model.JDRQ = SqlHelper.GetDateTime(r["JDRQ"]);
            model.XGRQ = SqlHelper.GetDateTime(r["XGRQ"]);
            model.BYZD1 = SqlHelper.GetString(r["BYZD1"]);
            model.BYZD2 = SqlHelper.GetString(r["BYZD2"]);
            model.BYZD3 = SqlHelper.GetInt(r["BYZD3"]);
            model.BYZD4 = SqlHelper.GetString(r["BYZD4"]);
            model.BYZD5 = SqlHelper.GetDateTime(r["BYZD5"]);
            return model;
        }
        #endregion

        #region GetList
        /// <summary>
        /// Keeps the rows in the order of the first table. An empty table yields an empty list,
        /// never null, so callers can enumerate the result without checking it.
        /// </summary>
        private IList<Model.V_FJSX1> GetList(DataSet ds)
        {
            List<Model.V_FJSX1> listModel = new List<Model.V_FJSX1>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                listModel.Add(GetModel(r));
            }
            return listModel;
        }
        #endregion

        #endregion


    }
}
